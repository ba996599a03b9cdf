using FileManager;
using iText.Layout.Element;
using System;
using XML;

namespace SafePull.Model
{
    /// <summary>
    /// Base for pull and bend steps, ordered by RecordKey. StepTension, CumulativeTension and SWBP
    /// are plain properties, not record data, so they hold 0 until a calculation sets them.
    /// </summary>
    public class Step : BaseRecord, IComparable
    {
        /// <summary>
        /// Keys into the record data. Saved steps are read back by these names.
        /// </summary>
        static public string att_Type = "type", att_Description = "desc", att_COF = "COF";
        
        /// <summary>
        /// the calculated total tension for a given step
        /// </summary>
        public float StepTension { get; set; }
        /// <summary>
        /// cumulative tension at current step
        /// </summary>
        public float CumulativeTension { get; set; }
        /// <summary>
        /// coefficient of freiction - should be inherited from global
        /// </summary>
        public float CoefficientOfFriction
        {
            get
            {
                // float.Parse follows the current culture and throws FormatException on unparsable
                // text.
                return float.Parse(GetRecordData(att_COF).ToString());
            }
            set
            {
                AddRecordData(att_COF, value);
            }
        }
        /// <summary>
        /// stored value for sidewall pressure in a bend
        /// </summary>
        public float SWBP { get; set; }

        /// <summary>
        /// type of step - see enumerator
        /// </summary>
        public byte StepType
        {
            get
            {
                // Compared against STEP_TYPE values cast to byte. Byte.Parse throws outside
                // 0..255.
                return Byte.Parse(GetRecordData(att_Type).ToString());
            }
            set
            {
                AddRecordData(att_Type, value);
            }
        }
        /// <summary>
        /// descriptive information about the step
        /// </summary>
        public string Description
        {
            get
            {
                return GetRecordData(att_Description).ToString();
            }
            set
            {
                AddRecordData(att_Description, value);
            }
        }
        /// <summary>
        /// master constructor
        /// </summary>
        /// <param name="description">description of the step</param>
        /// <param name="cof">the steps input coefficient of freiction</param>
        /// <param name="active">step enabled or not</param>
        /// <param name="recordKey">internal record key in step collection</param>
        public Step(string description, float cof, bool active, int recordKey) : base(recordKey)
        {
            Description = description;
            Active = active;
            RecordKey = recordKey;
            CoefficientOfFriction = cof;
        }
        /// <summary>
        /// basic record constructor
        /// </summary>
        public Step(Record record) : base(record)
        {

        }

        /// <summary>
        /// what the step should be output columnarly in the developer UI
        /// </summary>
        public virtual string[] StepDescription()
        {
            // Callers get null unless a subclass overrides this.
            return null;
        }
        /// <summary>
        /// the calculation method each step type should overload
        /// </summary>
        /// <param name="param">cable weight, coefficient and cumulative tension</param>
        public virtual void CalculateTension(float[] param)
        {
        
        }
        /// <summary>
        /// default sorting criteria
        /// </summary>
        public int CompareTo(object other)
        {
            // Throws InvalidCastException if other is not a Step, and NullReferenceException on
            // its key if it is null.
            Step g = (Step)other;
            // Ascending by RecordKey. Equal keys compare as 0.
            if (RecordKey > g.RecordKey)
                return 1;
            if (RecordKey < g.RecordKey)
                return -1;
            return 0;
        }

        /// <summary>
        /// each step should have its attributes overloaded using this method
        /// </summary>
        public virtual Table GetPDFTable() {
            Table t = new Table(2, false);
            t.AddCell(new Paragraph("Step"));
            t.AddCell(new Paragraph(RecordKey.ToString()));
            t.AddCell(new Paragraph("Type"));
            // Any type other than BEND is labeled Pull.
            t.AddCell(new Paragraph(StepType == (byte)STEP_TYPE.BEND ? "Bend" : "Pull"));
            t.AddCell(new Paragraph("Description"));
            t.AddCell(Description);
            t.AddCell(new Paragraph("COF"));
            t.AddCell(CoefficientOfFriction.ToString());
            return t;
        }
        /// <summary>
        /// returns the xml attributes for each step, every step should overload then, but call the base method first
        /// </summary>
        public virtual string GetXML()
        {
            string xml = Exporter.WriteSingleLine("");
            xml += Exporter.PrintXMLAttribute("Step", RecordKey.ToString());
            xml += Exporter.PrintXMLAttribute("Type", StepType == (byte)STEP_TYPE.BEND ? "Bend" : "Pull");
            xml += Exporter.PrintXMLAttribute("Description", Description);
            xml += Exporter.PrintXMLAttribute("COF", CoefficientOfFriction.ToString());

            return xml;
        }
        /// <summary>
        /// formal text output, overload first
        /// </summary>
        public virtual string GetText()
        {
            // The leading newline separates consecutive steps in the text output.
            return  Environment.NewLine +
                    "Step: " + RecordKey.ToString() + Environment.NewLine +
                    "Type: " + (StepType == (byte)STEP_TYPE.BEND ? "Bend" : "Pull") + Environment.NewLine +
                    "Description: " + Description + Environment.NewLine +
                    "COF: " + CoefficientOfFriction.ToString() + Environment.NewLine;
        }
    }
    
}
