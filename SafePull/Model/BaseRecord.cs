/*
 * Base record with an Active flag stored as record data under "active" and parsed on each read;
 * subclasses extend the string list used for display rows.
 */
using System;
using System.Collections.Generic;
using FileManager;

namespace SafePull.Model
{
    public class BaseRecord : Record
    {
        #region Attributes
        public static string att_Active = "active";
        #endregion

        public bool Active
        {
            get { return Boolean.Parse(GetRecordData(att_Active).ToString()); }
            set { AddRecordData(att_Active, value); }
        }

        /// <summary>
        /// Records created from a bare key get record type 0.
        /// </summary>
        public BaseRecord(int recordKey) : base(recordKey)
        {
            RecordType = 0;
        }

        public BaseRecord(Record record) : base(record) { }

        #region Virtual Methods
        /// <summary>
        /// Returns only Active; ToStringArray copies whatever an override returns.
        /// </summary>
        public virtual List<string> ToStringList()
        {
            return new List<string>
            {
                Active.ToString()
            };
        }

        public virtual string[] ToStringArray()
        {
            return ToStringList().ToArray();
        }

        #endregion
    }
}
