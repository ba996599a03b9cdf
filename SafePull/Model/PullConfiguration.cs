using FileManager;
using System;
using SafePull.Forms;

namespace SafePull.Model
{
    /// <summary>
    /// Pull setup stored as record data under the keys below. Cable and Conduit are looked up again
    /// on every read, so each derived value below reads both managers fresh.
    /// </summary>
    public class PullConfiguration: Record
    {
        /// <summary>
        /// These strings are the keys in stored records. Changing one means saved records no longer
        /// resolve that field.
        /// </summary>
        private string att_CableKey = "cablekey", att_ConduitKey = "conduitkey", att_NumberOfCables = "numberofcables", att_GlobalCOF = "globalcof", att_Description = "description", att_Lay = "cablelay", att_BackTension = "backtension";

        public int CableKey
        {
            get
            {
                // Int32.Parse throws FormatException if the stored text is not an integer.
                return Int32.Parse(GetRecordData(att_CableKey).ToString());
            }
            set
            {
                AddRecordData(att_CableKey, value);
            }
        }

        public int ReelBackTension
        {
            get { return Int32.Parse(GetRecordData(att_BackTension).ToString()); }
            set { AddRecordData(att_BackTension, value); }
        }

        public int ConduitKey
        {
            get
            {
                return Int32.Parse(GetRecordData(att_ConduitKey).ToString());
            }
            set
            {
                AddRecordData(att_ConduitKey, value);
            }
        }
        /// <summary>
        /// gets the cable based on key
        /// </summary>
        public Cable Cable
        {
            get
            {
                // Every access does a new lookup by CableKey. Nothing is cached.
                return PullDashboard.CableManager.GetCable(this.CableKey);
            }
        }

        /// <summary>
        /// gets the conduit based on key
        /// </summary>
        public Conduit Conduit
        {
            get
            {
                return PullDashboard.ConduitManager.GetConduit(this.ConduitKey);
            }
        }
        /// <summary>
        /// number of cables in bundle
        /// </summary>
        public byte NumberOfCables
        {
            get
            {
                // Byte.Parse limits the bundle to 0..255 cables. A larger stored value throws
                // OverflowException.
                return Byte.Parse(GetRecordData(att_NumberOfCables).ToString());
            }
            set
            {
                AddRecordData(att_NumberOfCables, value);
            }
        }
        /// <summary>
        /// gets the weight of the cable in a single foot
        /// </summary>
        public float CableWeight
        {
            get
            {
                // Rounded to two places before TotalWeight multiplies it. For example, 0.456
                // becomes 0.46, and three cables give 1.38 rather than 1.368.
                return (float)Math.Round(Cable.WeightPerFoot, 2);
            }
        }

        /// <summary>
        /// gets the weight of the entire bundle in a single foot
        /// </summary>
        public float TotalWeight
        {
            get
            {
                return (float) Math.Round(CableWeight * NumberOfCables, 2);
            }
        }

        /// <summary>
        /// the coefficient of freiction for the entire pull
        /// </summary>
        public float GlobalCOF
        {
            get
            {
                // float.Parse reads with the current culture, so the stored text must match its
                // decimal separator.
                return  float.Parse(GetRecordData(att_GlobalCOF).ToString());
            }
            set
            {
                AddRecordData(att_GlobalCOF, value);
            }
        }
        /// <summary>
        /// description of the pull configuration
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
        /// gets the reference parameter, the cross-sectional area of the cable
        /// </summary>
        public float CableCSA
        {
            get
            {
                // Rounded to two places. TotalCSA multiplies this rounded value, so the rounding
                // error grows with the cable count.
                return (float) Math.Round(SPMath.GetCSA(Cable.OuterDiameter), 2);
            }
        }
        /// <summary>
        /// gets the total cross-sectional area of the entire bundle(cable cs area * number of cables
        /// </summary>
        public float TotalCSA
        {
            get
            {
                // Uses the rounded CableCSA, while PercentFill recomputes from the unrounded area.
                return CableCSA * NumberOfCables;
            }
        }
        /// <summary>
        /// Cable lay of the bundle
        /// See cable lay enumerator
        /// </summary>
        public byte CableLay
        {
            get
            {
                return Byte.Parse(GetRecordData(att_Lay).ToString());
            }
            set
            {
                AddRecordData(att_Lay, value);
            }
        }
        /// <summary>
        /// basic constructor
        /// </summary>
        /// <param name="cablekey">internal key for cable</param>
        /// <param name="conduitKey">internal key for the conduit</param>
        /// <param name="NOC">number of cable in bundle</param>
        /// <param name="globalCOF">the input cof for the pull</param>
        /// <param name="desc">an optional description for the pull configuration</param>
        /// <param name="cableLay">the lay of the cables in the bundle</param>
        /// <param name="backTension">the back tension of the reel</param>
        /// <param name="recordKey">internal key for record</param>
        public PullConfiguration(int cablekey, int conduitKey, byte NOC, float globalCOF, string desc, byte cableLay, int backTension, int recordKey) : base(recordKey)
        {
            CableKey = cablekey;
            ConduitKey = conduitKey;
            NumberOfCables = NOC;
            GlobalCOF = globalCOF;
            Description = desc;
            CableLay = cableLay;
            ReelBackTension = backTension;
            
        }

        
        /// <summary>
        /// basic record constructor
        /// </summary>
        public PullConfiguration(FileManager.Record record) : base(record)
        {

        }

        
        /// <summary>
        /// converts the cable lay to string for UIs
        /// </summary>
        private string LayToString()
        {
            // A CableLay value outside the listed LAYS gives an empty string.
            switch(CableLay)
            {
                case (byte)LAYS.CRADLE:
                    return "Cradle";
                case (byte)LAYS.DIAMOND:
                    return "Diamond";
                case (byte)LAYS.TRIPLEX:
                    return "Triplex";
                case (byte)LAYS.SINGLE:
                    return "Single";
                case (byte)LAYS.DOUBLE:
                    return "Double";
                default:
                    return "";
            }            
        }
        /// <summary>
        /// returns a shorthand description of the pullconfiguration for output to user
        /// </summary>
        public string ShortHand()
        {
            return "Bundle: " + NumberOfCables + " - " + Cable.NumberOfConductors.ToString() + "/C " + Cable.WireSize.TradeSize + ", Positioning: " + LayToString() + ", Back Tension: " + ReelBackTension + " lbs.";
        }
        /// <summary>
        /// calculates the percentage the CSA of the entire bundle fills compared to the conduit
        /// </summary>
        public float PercentFill
        {
            get
            {
                // The ratio is rounded to two places before the percent scaling, so the result
                // moves in whole-percent steps. For example, 0.3456 becomes 0.35, giving 35.
                return (float) (Math.Round(SPMath.GetCSA(Cable.OuterDiameter) * NumberOfCables / SPMath.GetCSA(Conduit.ConduitSize), 2) * 100);
            }
        }
        /// <summary>
        /// finds the radial clearance, given the diameter of the conduit and diameter of the cable
        /// </summary>
        public float CableClearance
        {
            get
            {
                // For example, a 1.00 in cable gives X = 1.05.
                float X = (float)(1.05 * Cable.OuterDiameter);//calculate the displacement for the cable, including 5%
                // R is the conduit diameter minus the inflated cable diameter.
                float R = Conduit.ConduitSize - X;
                float clearance = R;
                // Chooses by cable count, not by CableLay. Counts of 0 and above 4 keep the
                // single-cable value R.
                switch(NumberOfCables)
                {
                    case 1://single
                        clearance = R;
                        break;
                    case 2://double
                        clearance = Conduit.ConduitSize - (2 * X);
                        break;
                    case 3://triplex
                        // Example with conduit 4 and cable 1: X = 1.05 and R = 2.95. Clearance is
                        // 2 - 1.4343 + 0.5*2.95*sqrt(1 - 0.1267) = 1.94. When X exceeds R, the
                        // root is of a negative number and the result is NaN.
                        clearance = (float)(Conduit.ConduitSize / 2 - 1.366 * X + 0.5 * R * (Math.Sqrt(1 - Math.Pow(X / R, 2))));
                        break;
                    case 4://quad
                        // A conduit-to-X ratio of 3 or less uses the tight formula. Example:
                        // conduit 3, X 1.05, R 1.95 gives 1.95 - 2*1.1025/1.95 = 0.82.
                        if(Conduit.ConduitSize / X <= 3)
                        {
                            clearance = (float)(R - 2 * Math.Pow(X, 2) / R);
                        }
                        else
                        {
                            clearance = (float)(Conduit.ConduitSize / 2 - 1.366 * X + 0.5 * R * (Math.Sqrt(1 - Math.Pow(X / R, 2))));
                        }
                        break;                    
                }
                // Final clearance is rounded to two places.
                return (float) Math.Round(clearance, 2);
            }
        }
        /// <summary>
        /// Calculates the jam ratio along the pull, regardless of direction. A value less than one indicates a jam.
        /// </summary>
        public float JamRatio
        {
            get
            {
                // Ignores cable count and lay. For example, conduit 3 and cable 1 give 1.05*3/1 =
                // 3.15.
                return (float) Math.Round(1.05 * Conduit.ConduitSize / Cable.OuterDiameter, 2);
            }
        }
        /// <summary>
        /// wall clearance factor
        /// </summary>
        public float WCF
        {
            get
            {
                float clr = 1f;
                // Example: cable 1 and conduit 3 give (1/2)^2 = 0.25. X reaches 1 once the conduit
                // is no more than twice the cable diameter.
                float X = (float) Math.Pow(Cable.OuterDiameter / (Conduit.ConduitSize - Cable.OuterDiameter), 2);
                // Only these four lays change the factor. SINGLE and any unlisted value keep 1.
                switch(CableLay)
                {
                    case (byte)LAYS.CRADLE:
                        // With X = 0.25 this gives 1 + 0.333 = 1.333.
                        clr = (float) (Math.Round(1 + 4.0 / 3 * X, 3));
                        break;
                    case (byte)LAYS.DIAMOND:
                        // With X = 0.25 this gives 1 + 0.5 = 1.5.
                        clr = (float) (Math.Round(1 + 2 * X, 3));
                        break;
                    case (byte)LAYS.DOUBLE:
                        clr = (float) (Math.Round(1 / Math.Sqrt(1 - X), 3));
                        break;
                    case (byte)LAYS.TRIPLEX:
                        clr = (float) (Math.Round(1 / Math.Sqrt(1 - X), 3));
                        break;
                }
                return (float)Math.Round(clr, 3);
            }
        }
    }
}
