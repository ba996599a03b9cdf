/*
 * Holds the table of conductor sizes used in calculations. WireSizeManager binds the set to the
 * WireSizes.dat store, seeds it with sizes from 12 AWG to 5000 kcmil, and hands out WireSize
 * objects by record key. Each WireSize keeps a trade-size label with its area in circular mils,
 * both stored as record data and read back on every access.
 */
using System.Collections.Generic;
using FileManager;

namespace SafePull.Model
{
    
    /// <summary>
    /// enumerated wire size manager for initialization
    /// </summary>
    public class WireSizeManager : Manager
    {
        /// <summary>
        /// Base arguments name the backing file and the record type; FillDefaults supplies the
        /// starting rows.
        /// </summary>
        public WireSizeManager() : base("WireSizes.dat", RecordType.WireSize)
        {

        }
        /// <summary>
        /// fill in the default wire sizes
        /// </summary>
        protected override void FillDefaults()
        {
            // Each default pairs a label with its area in circular mils; kcmil labels are the area
            // divided by 1000, so 250 kcmil is stored as 250000. The 30 sizes run from smallest to
            // largest, and each reads RecordSet.NextKey after the previous insert, so their order
            // sets their keys.
            RecordSet.UpdateRecord(new WireSize(6530, "12 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(10380, "10 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(16510, "8 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(26240, "6 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(41740, "4 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(52620, "3 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(66360, "2 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(83690, "1 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(105600, "1/0 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(133100, "2/0 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(167800, "3/0 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(211600, "4/0 AWG", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(250000, "250 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(300000, "300 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(350000, "350 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(400000, "400 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(500000, "500 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(600000, "600 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(750000, "750 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(800000, "800 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(1000000, "1000 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(1250000, "1250 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(1500000, "1500 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(1750000, "1750 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(2000000, "2000 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(2500000, "2500 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(3000000, "3000 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(3500000, "3500 kcmil", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new WireSize(4000000, "4000 kcmil", RecordSet.NextKey, true), false);
            // The largest area, 5,000,000 circular mils, is well inside the int range that
            // CircularMils parses into.
            RecordSet.UpdateRecord(new WireSize(5000000, "5000 kcmil", RecordSet.NextKey, true), true);//save ICF
        }
        /// <summary>
        /// gets a wiresize object from the record key of the forset
        /// </summary>
        /// <param name="recordKey">internal key of the wire size record</param>
        public WireSize GetWireSize(int recordKey)
        {
            // A new WireSize is built around the fetched record on every call, so two calls with
            // the same key return distinct objects.
            return new WireSize(RecordSet.GetRecord(recordKey));
        }

    }

    /// <summary>
    /// represents a wire size for calculations
    /// </summary>
    public class WireSize : BaseRecord
    {
        /// <summary>
        /// Attribute names for the label and area; values stored under other names would not be
        /// found by the properties below.
        /// </summary>
        static public string att_TradeSize = "tradesize", att_CMIL = "cmil";
        
        public int CircularMils
        {
            get
            {
                // The area is parsed back from its stored text on every read; text that is not a
                // whole number makes int.Parse throw a FormatException.
                return int.Parse(GetRecordData(att_CMIL).ToString());
            }
            set
            {
                AddRecordData(att_CMIL, value);
            }
        }

        public string TradeSize
        {
            get
            {
                return GetRecordData(att_TradeSize).ToString();
            }
            set
            {
                AddRecordData(att_TradeSize, value);
            }
        }

        /// <summary>
        /// basic record constructor
        /// </summary>
        public WireSize(Record record) : base(record)
        {

        }

        public WireSize(int cmil, string tradesize, int recordkey, bool active) : base(recordkey)
        {
            // Area and label are written before Active, so the record holds all three values once
            // construction ends.
            CircularMils = cmil;
            TradeSize = tradesize;
            Active = active;
        }

        /// <summary>
        /// to sting list for blocksearch
        /// </summary>
        public override List<string> ToStringList()
        {
            List<string> lst = new List<string>();
            // Key, label and area come first, in that order, ahead of the base record's entries,
            // which gives searches a fixed column layout.
            lst.AddRange(new string[] { RecordKey.ToString(), TradeSize, CircularMils.ToString() });
            lst.AddRange(base.ToStringList());
            return lst;
        }
    }


}
