// Stand-in for the maker's FileManager library (not available here): keyed records kept in one
// file that is written and read through Security.Cryptographer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Security;

namespace FileManager
{
    /// <summary>
    /// A keyed bag of named values.
    /// </summary>
    public class Record
    {
        public int RecordKey { get; set; }
        public int RecordType { get; set; }
        public RecordSet RecordSet { get; set; }
        public Dictionary<string, object> RecordData { get; set; }

        public Record(int recordKey)
        {
            RecordKey = recordKey;
            RecordData = new Dictionary<string, object>();
        }

        /// <summary>
        /// Takes the key, type and record set of the other record, and a copy of its data.
        /// </summary>
        public Record(Record record)
        {
            RecordKey = record.RecordKey;
            RecordType = record.RecordType;
            RecordSet = record.RecordSet;
            RecordData = new Dictionary<string, object>(record.RecordData);
        }

        public object GetRecordData(string name)
        {
            return RecordData[name];
        }

        /// <summary>
        /// Adds the value, or replaces the one already stored under the name.
        /// </summary>
        public void AddRecordData(string name, object value)
        {
            RecordData[name] = value;
        }

        /// <summary>
        /// True when any value contains the text, case ignored.
        /// </summary>
        public bool ContainsText(string text)
        {
            return RecordData.Values.Any(v => v.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    /// <summary>
    /// Records by key, saved to and loaded from one encrypted file.
    /// </summary>
    public class RecordSet
    {
        // The payload passphrase that Cryptographer.EncryptAndWriteToFile uses.
        private const string PayloadPassphrase = "PLACEHOLDER_SECRET_2";

        private string[] _keys;
        private int _workFactor;

        public string FilePath { get; }
        public SortedDictionary<int, Record> Records { get; } = new SortedDictionary<int, Record>();

        public RecordSet(string path, string[] keys, int workFactor)
        {
            FilePath = path;
            _keys = keys;
            _workFactor = workFactor;
        }

        /// <summary>
        /// The highest key plus one, 0 when the set is empty.
        /// </summary>
        public int NextKey
        {
            get { return Records.Count == 0 ? 0 : Records.Keys.Last() + 1; }
        }

        /// <summary>
        /// False when the file is missing or will not decrypt with this set's keys.
        /// </summary>
        public bool LoadRecords()
        {
            if (!File.Exists(FilePath))
                return false;

            Cryptographer cryptographer = new Cryptographer(_workFactor);
            byte[] output = null;
            try
            {
                if (!cryptographer.DecryptFile(FilePath, _keys, ref output))
                    return false;

                string text = cryptographer.DecodeSecureBuffer(output, PayloadPassphrase, Cryptographer.GetFileVersion(FilePath));
                Records.Clear();
                foreach (XElement element in XElement.Parse(text).Elements("record"))
                {
                    Record record = new Record((int)element.Attribute("key"));
                    record.RecordType = (int)element.Attribute("type");
                    foreach (XElement data in element.Elements("data"))
                        record.AddRecordData((string)data.Attribute("name"), data.Value);
                    UpdateRecord(record, false);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool SaveRecords()
        {
            XElement root = new XElement("records", Records.Values.Select(r =>
                new XElement("record", new XAttribute("key", r.RecordKey), new XAttribute("type", r.RecordType),
                    r.RecordData.Select(d => new XElement("data", new XAttribute("name", d.Key), d.Value.ToString())))));

            return new Cryptographer(_workFactor).EncryptAndWriteToFile(FilePath, _keys, root.ToString());
        }

        /// <summary>
        /// Stores the record under its own key, replacing any record there.
        /// </summary>
        public bool UpdateRecord(Record record, bool save)
        {
            record.RecordSet = this;
            Records[record.RecordKey] = record;
            return !save || SaveRecords();
        }

        public bool RemoveRecord(int key, bool save)
        {
            bool removed = Records.Remove(key);
            return (!save || SaveRecords()) && removed;
        }

        public bool ContainsKey(int key)
        {
            return Records.ContainsKey(key);
        }

        public Record GetRecord(int key)
        {
            return Records[key];
        }

        /// <summary>
        /// The records in key order.
        /// </summary>
        public Record[] GetRecords()
        {
            return Records.Values.ToArray();
        }
    }
}
