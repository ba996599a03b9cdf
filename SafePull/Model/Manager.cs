using System;
using System.Collections.Generic;
using System.IO;
using FileManager;
using ProductRegistration;
using ErrorHandler;

namespace SafePull.Model
{
    /// <summary>
    /// Describes a basic manager that handles database functionality for the specified file. Used by SafePull
    /// </summary>
    public class Manager
    {
        /// <summary>
        /// Holds the record set for this particular manager
        /// </summary>
        public RecordSet RecordSet { get; }

        private RecordType _recordType;

        /// <summary>
        /// Each manager keeps its own file in the product's folder under the user's application
        /// data.
        /// </summary>
        public Manager(string filename, RecordType recordType)
        {
            this._recordType = recordType;

            // Get the appdata path
            string datapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Licensing.ProductName;

            // Create the RecordSet path
            this.RecordSet = new RecordSet(datapath + "\\" + filename, new string[1] { filename }, 4);

            try
            {
                // Check if the subfolder exists
                if (!Directory.Exists(datapath))
                {
                    // Create it
                    Directory.CreateDirectory(datapath);
                }

                // Check if the records exist and load them.
                if (!this.RecordSet.LoadRecords())
                {
                    this.FillDefaults();
                }

            }
            catch (Exception)
            {
                new ErrorDialog("Initialization Failure", Forms.PullDashboard.ProgramIcon);
            }
        }

        /// <summary>
        /// Checks whether a given key exists inside of the record set
        /// </summary>
        /// <param name="key">The key that is being searched for</param>
        /// <returns>A boolean indicating whether the key exists in the file</returns>
        public bool ContainsKey(int key)
        {
            return this.RecordSet.ContainsKey(key);
        }

        public BaseRecord GetBaseRecord(int recordKey)
        {
            // A record type not handled by the switch is returned as a plain BaseRecord.
            BaseRecord br = new BaseRecord(this.RecordSet.GetRecord(recordKey));

            switch (this._recordType)
            {
                case RecordType.Cable:
                    br = new Cable(br);
                    break;
                case RecordType.Conduit:
                    br = new Conduit(br);
                    break;
                case RecordType.Material:
                    br = new Material(br);
                    break;
                case RecordType.VoltageClass:
                    br = new VoltageClass(br);
                    break;
                case RecordType.WireSize:
                    br = new WireSize(br);
                    break;
            }

            return br;
        }

        public List<BaseRecord> GetBaseRecords(bool showInactive)
        {
            List<Record> generics = new List<Record>(this.RecordSet.GetRecords());
            List<BaseRecord> baseRecs = new List<BaseRecord>();

            foreach (Record rec in generics)
            {
                BaseRecord br = new BaseRecord(rec);
                // Inactive records are skipped unless showInactive is true.
                if (br.Active | showInactive)
                {
                    switch (_recordType)
                    {
                        // Each record is wrapped in the class that matches this manager's record
                        // type. Any other type is left out of the list.
                        case RecordType.Cable:
                            baseRecs.Add(new Cable(rec));
                            break;
                        case RecordType.Conduit:
                            baseRecs.Add(new Conduit(rec));
                            break;
                        case RecordType.Material:
                            baseRecs.Add(new Material(rec));
                            break;
                        case RecordType.VoltageClass:
                            baseRecs.Add(new VoltageClass(rec));
                            break;
                        case RecordType.WireSize:
                            baseRecs.Add(new WireSize(rec));
                            break;
                    }
                }
            }

            return baseRecs;
        }

        protected virtual void FillDefaults()
        {
        }
    }
}
