/*
 * Keeps the list of cable voltage classes as named records. VoltageClassManager ties the set to
 * the VoltageClasses.dat store and seeds it with common ratings. Each VoltageClass wraps one
 * record that keeps the rating text under the voltage attribute, built either from values or
 * around an existing Record.
 */
using FileManager;
using System.Collections.Generic;

namespace SafePull.Model
{
    /// <summary>
    /// instantiation of the VoltageClass set
    /// </summary>
    public class VoltageClassManager : Manager
    {
        /// <summary>
        /// The file name and RecordType passed to the base select where this set is stored and
        /// which kind of record it holds.
        /// </summary>
        public VoltageClassManager() : base("VoltageClasses.dat", RecordType.VoltageClass)
        {

        }
        /// <summary>
        /// Adds 19 active classes from 300V to 550kV in rising order. Each record reads
        /// RecordSet.NextKey as it is built, after the previous UpdateRecord call has run, so the
        /// order of these lines sets which key each rating gets.
        /// </summary>
        protected override void FillDefaults()
        {
            //fill the voltageclasses record set with some default values
            RecordSet.UpdateRecord(new VoltageClass("300V", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("600V", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("1000V", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("2.4kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("3.3kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("4kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("5kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("8kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("13.8kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("15kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("25kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("35kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("72.5kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("123kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("145kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("245kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("362kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("420kV", RecordSet.NextKey, true), false);
            RecordSet.UpdateRecord(new VoltageClass("550kV", RecordSet.NextKey, true), true);//save icf
        }

    }
    /// <summary>
    /// record used to store the name representation of voltage classes of cables
    /// </summary>
    public class VoltageClass : BaseRecord
    {
        /// <summary>
        /// Attribute name for the rating text; ratings stored under any other name would not be
        /// read by Voltage.
        /// </summary>
        string att_Voltage = "voltage";
        /// <summary>
        /// the voltage representation as a string
        /// </summary>
        public string Voltage
        {
            get
            {
                return GetRecordData(att_Voltage).ToString();
            }
            set
            {
                AddRecordData(att_Voltage, value);
            }
        }

        /// <summary>
        /// Sets the rating before Active, so both values are in the record data once the
        /// constructor returns.
        /// </summary>
        public VoltageClass(string voltage, int recordKey, bool active) : base (recordKey)
        {
            Voltage = voltage;
            Active = active;
        }
        /// <summary>
        /// basic record constructor
        /// </summary>
        public VoltageClass(Record record) : base(record)
        {

        }
        /// <summary>
        /// to string list for export
        /// </summary>
        public override List<string> ToStringList()
        {
            List<string> lst = new List<string>();
            // Key and rating come first, ahead of whatever the base record appends, which keeps
            // export columns in a fixed order.
            lst.AddRange(new string[] { RecordKey.ToString(), Voltage });
            lst.AddRange(base.ToStringList());
            return lst;
        }
    }

    
}
