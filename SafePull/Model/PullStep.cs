using FileManager;
using iText.Layout.Element;
using System;
using XML;
using Debugger; 

namespace SafePull.Model
{
    /// <summary>
    /// Straight or sloped run step. Length and rise are stored in record data, and tensions are
    /// computed by CalculateTension.
    /// </summary>
    public class PullStep : Step
    {
        /// <summary>
        /// the length of the pull step
        /// </summary>
        static public string att_PullLength = "length";
        static public string att_DeltaY = "dy";
        

        public short PullLength
        {
            get
            {
                // Int16.Parse limits length to -32768..32767 and throws OverflowException beyond
                // that.
                return Int16.Parse(GetRecordData(att_PullLength).ToString());
            }
            set
            {
                AddRecordData(att_PullLength, value);
            }
        }

        /// <summary>
        /// the change in y for the pull step
        /// </summary>
        public short DeltaY
        {
            get
            {
                return Int16.Parse(GetRecordData(att_DeltaY).ToString());
            }
            set
            {
                AddRecordData(att_DeltaY, value);
            }
        }
        /// <summary>
        /// basic constructor
        /// </summary>
        public PullStep(string description, short dy, short pullLength, float cof, bool active, int recordKey) : base(description, cof, active, recordKey)
        {
            // Set after the base constructor so every PullStep is tagged PULL.
            StepType = (byte)STEP_TYPE.PULL;
            PullLength = pullLength;
            DeltaY = dy;
        }

        /// <summary>
        /// basic record constructor
        /// </summary>
        public PullStep(Record record) : base(record)
        {
                     
        }

        
        /// <summary>
        /// prints columner information for the step
        /// </summary>
        public override string[] StepDescription()
        {
            // Tensions and SWBP are rounded to whole numbers for display. SWBP is always 0 for a
            // pull step.
            return new string[]
            {
                RecordKey.ToString(),
                "Pull",
                (Math.Round(StepTension, 0)).ToString() + ", " + (Math.Round(CumulativeTension, 0)).ToString(),
                Math.Round(SWBP, 0).ToString(),
                Description
            };
        }
        /// <summary>
        /// overridden for the calculate tension method
        /// </summary>
        /// <param name="param">wall clearance factor, bundle weight and cumulative tension</param>
        public override void CalculateTension(float[] param)//overrides the calculate tension method
        {
            //calculate the resultant tension of the step
            SWBP = 0;
            // param must hold at least three values: the wall clearance factor, the bundle weight,
            // and the cumulative tension entering this step.
            float wcf = param[0];
            // The weight, this factor and the step's own CoefficientOfFriction all multiply into
            // every tension below.
            float weight = param[1];
            float tcumulative = param[2];
            DBG.PrintLine("dy: " + DeltaY);
            if (DeltaY != 0)//pull on angle
            {
                DBG.PrintLine("dy: " + DeltaY + ", length: " + PullLength);
                // Rise over length. Math.Abs on the short yields an int, and the float divisor
                // keeps the division fractional.
                float x = Math.Abs(DeltaY) / (float)PullLength;//percent slope as relation
                DBG.PrintLine("x: " + x);
                
                // atan(x / sqrt(1 - x^2)) equals asin(x), so PullLength is the slope length. For
                // example, dy 30 over 50 gives x = 0.6 and theta = 0.6435 rad. A |dy| larger than
                // the length gives NaN.
                float theta = (float)(Math.Atan(x / Math.Sqrt(-x * x + 1)));//store theta
                DBG.PrintLine("Angle: " + theta);
                if (DeltaY < 0)//pull up incline
                {
                    // Example: weight 2, factor 1, COF 0.5, dy -30, length 50 gives 100*(0.6 -
                    // 0.4) = 20.
                    StepTension = (float)Math.Round(weight * wcf * PullLength * (Math.Sin(theta) - CoefficientOfFriction * Math.Cos(theta)), 2);
                    // Cumulative is reduced by the positive value before the sign flip below.
                    CumulativeTension = (float) Math.Round(tcumulative - StepTension, 2);
                    // Stored step tension becomes -20 in the example, matching the change in
                    // cumulative.
                    StepTension = StepTension * (-1);
                }
                else
                {
                    // Same example with dy +30 gives 100*(0.6 + 0.4) = 100 added to cumulative.
                    StepTension = (float)Math.Round(weight * wcf * PullLength * (Math.Sin(theta) + CoefficientOfFriction * Math.Cos(theta)), 2);
                    CumulativeTension = (float)Math.Round(tcumulative + StepTension, 2);
                }
            }
            else//flat pull
            {
                // Level run: weight 2, factor 1, COF 0.5, length 50 gives 50.
                StepTension = (float) Math.Round(weight * wcf * PullLength * CoefficientOfFriction, 2);
                CumulativeTension = (float) Math.Round(tcumulative + StepTension, 2);
            }
        }
        /// <summary>
        /// returns xml attributes for the pull every pull should call the base one as well to get the base attributes
        /// </summary>
        public override string GetXML()
        {
            // Exports the unrounded float text, unlike the whole-number columns in
            // StepDescription.
            string pullAttributes = Exporter.PrintXMLAttribute("Length (ft.)", PullLength.ToString())
                + Exporter.PrintXMLAttribute("Delta Y (ft.)", DeltaY.ToString())
                + Exporter.PrintXMLAttribute("Step Tension (lbs.)", StepTension.ToString())
                + Exporter.PrintXMLAttribute("Cumulative Tension (lbs.)", CumulativeTension.ToString());

            // Base attributes come first, then the pull attributes.
            return base.GetXML() + pullAttributes;
        }

        public override Table GetPDFTable()
        {
            // The base table has two columns, so cells are added as label/value pairs to keep rows
            // aligned.
            Table t = base.GetPDFTable();
            t.AddCell(new Paragraph("Length (ft.)"));
            t.AddCell(new Paragraph(PullLength.ToString()));
            t.AddCell(new Paragraph("Delta Y (ft.)"));
            t.AddCell(new Paragraph(DeltaY.ToString()));
            t.AddCell(new Paragraph("Step Tension (lbs.)"));
            t.AddCell(new Paragraph(StepTension.ToString()));
            t.AddCell(new Paragraph("Cumulative Tension (lbs.)"));
            t.AddCell(new Paragraph(CumulativeTension.ToString()));
            return t;
        }

        /// <summary>
        /// the formal text output of the pull
        /// </summary>
        public override string GetText()
        {
            return base.GetText() +
                   "Length (ft.): " + PullLength.ToString() + Environment.NewLine +
                   "Delta Y (ft.): " + DeltaY.ToString() + Environment.NewLine +
                   "Step Tension (lbs.): " + StepTension.ToString() + Environment.NewLine +
                   "Cumulative Tension (lbs.): " + CumulativeTension.ToString() + Environment.NewLine;
        }
    }
}
