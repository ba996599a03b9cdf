using System.Collections.Generic;
using FileManager;
using ErrorHandler;

namespace SafePull.Model
{
    /// <summary>
    /// Defines cable material attributes specifically for SafePull
    /// </summary>
    public class Material : BaseRecord
    {
        // Defines the attribute names for values within the collection
        public static string att_MaterialName = "mn";
        /// <summary>
        /// These names are the keys used to store the values in the record data.
        /// </summary>
        public static string att_MaximumStress = "ms";

        public string MaterialName { 
            get { return this.GetRecordData(att_MaterialName).ToString();  } 
            set { this.AddRecordData(att_MaterialName, value); } 
        }

        public float StressConstant { 
            // The stored value is parsed on each read, so a missing or non-numeric entry throws.
            get { return float.Parse(this.GetRecordData(att_MaximumStress).ToString()); } 
            set { this.AddRecordData(att_MaximumStress, value); }
        }

        /// <summary>
        /// Converts Records to BaseRecords
        /// </summary>
        /// <param name="record">The generic record to be converted</param>
        public Material(Record record) : base(record)
        {
        }

        public Material(string materialName, float stressConstant, bool active, int recordKey) : base(recordKey)
        {
            this.MaterialName = materialName;
            this.StressConstant = stressConstant;
            this.Active = active;
        }

        public override List<string> ToStringList()
        {
            // Binds attributes by index in string list (appended to base record string list)
            List<string> ret = new List<string>();

            // Binds material properties in order [0] -> [2]
            ret.AddRange(new string[3] { this.RecordKey.ToString(), this.MaterialName, this.StressConstant.ToString() });

            ret.AddRange(base.ToStringList());
            return ret;
        }
    }

    /// <summary>
    /// Handles book keeping for all material records
    /// </summary>
    public class MaterialManager : Manager
    {
        public MaterialManager() : base ("Materials.dat", RecordType.Material)
        {
        }

        protected override void FillDefaults()
        {
            // Only the last default is saved, so all four materials are written to disk together.
            this.RecordSet.UpdateRecord(new Material("Copper", .008f, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Material("Al - Hard", .008f, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Material("Al - 3/4 Hard", .006f, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Material("Al - AA-8000", .006f, true, this.RecordSet.NextKey), true);
        }

        public Material GetMaterial(int recordKey)
        {
            return new Material(this.RecordSet.GetRecord(recordKey));
        }
    }
}
