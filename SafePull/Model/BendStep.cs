/*
 * Models a bend in a cable pull. CalculateTension multiplies the entering tension by an
 * exponential friction factor for the bend angle, stores the leaving tension and the increase, and
 * derives sidewall bearing pressure from the lay key. StepDescription, GetXML, GetPDFTable and
 * GetText report the angle and these three results after the base step's data, so they reflect the
 * last CalculateTension call.
 */
using System;
using iText.Layout.Element;

using XML;
using FileManager;

namespace SafePull.Model
{
    public class BendStep : Step
    {
        #region Attributes
        public static string att_BendAngle = "bend";
        #endregion

        /// <summary>
        /// e raised to the friction coefficient times the bend angle in radians; coefficient 0.5 at
        /// 90 degrees gives e^0.785, about 2.19.
        /// </summary>
        private float BendAngleMultiplier
        {
            get { return (float)Math.Pow(Math.E, (CoefficientOfFriction * (Math.PI * BendAngle / 180.0))); }
        }

        /// <summary>
        /// A byte, so angles are whole degrees from 0 to 255; 0 makes the multiplier 1 and the step
        /// adds no tension.
        /// </summary>
        public byte BendAngle
        {
            get { return Byte.Parse(GetRecordData(att_BendAngle).ToString()); }
            set { AddRecordData(att_BendAngle, value); }
        }

        public BendStep(Record record) : base(record) { }

        /// <summary>
        /// Only this constructor sets StepType; the Record constructor leaves everything to
        /// base(record).
        /// </summary>
        public BendStep(string description, byte bendAngle, float cof, bool active, int recordKey) : base(description, cof, active, recordKey)
        {
            StepType = (byte)STEP_TYPE.BEND;
            BendAngle = bendAngle;
        }

        public override string[] StepDescription()
        {
            // Five columns: key, type label, step and cumulative tension rounded to whole pounds
            // and joined by a comma, rounded SWBP, and description.
            return new string[]
            {
                RecordKey.ToString(), 
                "Bend", 
                Math.Round(StepTension, 0).ToString() +", "+Math.Round(CumulativeTension, 0).ToString(), 
                Math.Round(SWBP, 0).ToString(), 
                Description
            };
        }

        /// <summary>
        /// param holds, in order: tension entering the bend, n, the inner bending radius in inches
        /// and the sidewall key.
        /// CumulativeTension becomes the tension leaving the bend and StepTension the increase.
        /// With 1000 in and a 2.19 multiplier: 2190 cumulative, 1190 step.
        /// </summary>
        public override void CalculateTension(float[] param)
        {
            float endSide = param[0];
            float n = param[1];
            float bendingRadius = param[2];
            byte sidewallKey = (byte)param[3];

            // Abs keeps the result non-negative; the product is rounded to two decimals before
            // being split into cumulative and step values.
            StepTension = (float)Math.Abs(Math.Round((endSide * BendAngleMultiplier), 2));
            CumulativeTension = StepTension;
            // Order matters: CumulativeTension must take the full leaving tension before
            // StepTension is reduced to the difference.
            StepTension = StepTension - endSide;

            // The radius in feet; 36 gives 3. Zero gives infinity, or NaN at zero tension,
            // because this is float division.
            float f = bendingRadius / 12.0f;

            // The key is the cable lay. Double and triplex share a formula. A key outside LAYS
            // leaves SWBP at its previous value. Single with 2190 and f 3 gives 730.
            switch (sidewallKey)
            {
                case (byte)LAYS.SINGLE:
                    SWBP = CumulativeTension / f;
                    break;
                case (byte)LAYS.DOUBLE:
                case (byte)LAYS.TRIPLEX:
                    // With n 3, 2190 lbs and f 3: double or triplex gives 3*2190/6 = 1095, cradle
                    // gives 7*2190/9, about 1703, and diamond gives 2*730 = 1460.
                    SWBP = (n * CumulativeTension) / (2 * f);
                    break;
                case (byte)LAYS.CRADLE:
                    SWBP = (3 * n - 2) * CumulativeTension / (3 * f);
                    break;
                case (byte)LAYS.DIAMOND:
                    SWBP = (n - 1) * (CumulativeTension / f);
                    break;
            }

            // Rounded to whole pounds, including when the switch left the earlier value in place.
            SWBP = (float)Math.Round(SWBP, 0);
        }

        public override string GetXML()
        {
            // Appended after the base step's attributes; tensions are printed as stored, to two
            // decimals, not rounded to whole pounds as in StepDescription.
            string retVal = base.GetXML() + XML.Exporter.PrintXMLAttribute("Bend Angle (deg)", BendAngle.ToString()) +
                                            XML.Exporter.PrintXMLAttribute("Step Tension (lbs.)", StepTension.ToString());
                   retVal += XML.Exporter.PrintXMLAttribute("Cumulative Tension (lbs.)", CumulativeTension.ToString());
                   retVal += XML.Exporter.PrintXMLAttribute("Calculated SWBP (lbs.)", SWBP.ToString());

            return retVal;
        }

        public override Table GetPDFTable()
        {
            // Adds label and value cells in pairs after the base step's cells.
            Table retVal = base.GetPDFTable();

            retVal.AddCell(new Paragraph("Bend Angle (deg)"));
            retVal.AddCell(new Paragraph(BendAngle.ToString()));

            retVal.AddCell(new Paragraph("Step Tension (lbs.)"));
            retVal.AddCell(new Paragraph(StepTension.ToString()));

            retVal.AddCell(new Paragraph("Cumulative Tension (lbs.)"));
            retVal.AddCell(new Paragraph(CumulativeTension.ToString()));

            retVal.AddCell(new Paragraph("Calculated SWBP (lbs.)"));
            retVal.AddCell(new Paragraph(SWBP.ToString()));

            return retVal;
        }

        public override String GetText()
        {
            string retVal = base.GetText() + "Bend Angle (deg): " + BendAngle.ToString() + Environment.NewLine +
                                            "Step Tension (lbs.): " + StepTension.ToString() + Environment.NewLine;
            retVal += "Cumulative Tension (lbs.): " + CumulativeTension.ToString() + Environment.NewLine;
            retVal += "Calculated SWBP (lbs.): " + SWBP.ToString() + Environment.NewLine;

            return retVal;
        }
    }
}
