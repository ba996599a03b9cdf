/*
 * Describes a conduit as a record whose size and bending radius are stored in the record data
 * under short attribute keys, with an inner bending radius derived from them and an ordering by
 * size. ConduitManager keeps these records in Conduits.dat. When no records load, it seeds seven
 * sizes, and GetConduit wraps a stored record back into a Conduit.
 */
using System;
using System.Collections.Generic;
using FileManager;
using ErrorHandler;

namespace SafePull.Model
{
    /// <summary>
    /// Describes a specific conduit attribute
    /// </summary>
    public class Conduit : BaseRecord, IComparable
    {
        /// <summary>
        /// These strings are the keys in RecordData, so existing files find their values only while
        /// the keys stay unchanged.
        /// </summary>
        private string att_Size = "size";
        private string att_BendingRadius = "bendradius";

        public float ConduitSize { 
            // The value is parsed on every read; a missing key, or a value that float.Parse cannot
            // read in the current culture, throws.
            get { return float.Parse(RecordData[att_Size].ToString()); } 
            set { AddRecordData(att_Size, value); } 
        }

        public float BendingRadius { 
            get { return float.Parse(RecordData[att_BendingRadius].ToString()); }
            set { AddRecordData(att_BendingRadius, value); }
        }

        /// <summary>
        /// Half the conduit size is subtracted from the bend radius: size 2 with radius 24 gives
        /// 23. CablePull uses this value for MaxSWBP and for bend tensions.
        /// </summary>
        public float InnerBendingRadius { get { return this.BendingRadius - (float)(0.5 * this.ConduitSize); } }

        public Conduit(float size, float bendingRadius, bool active, int recordkey) : base(recordkey)
        {
            this.ConduitSize = size;
            this.BendingRadius = bendingRadius;
            this.Active = active;
        }

        public Conduit(Record record) : base(record)
        {
        }

        public override List<string> ToStringList()
        {
            // Binds attributes by index in string list (appended to base record string list)
            List<string> ret = new List<string>();

            // Binds Conduit properties in order [0] -> [2]
            ret.AddRange(new string[3] { this.RecordKey.ToString(), this.ConduitSize.ToString(), this.BendingRadius.ToString() });

            ret.AddRange(base.ToStringList());
            return ret;
        }

        public int CompareTo(object other)
        {
            // The cast throws InvalidCastException if other is not a Conduit. Only ConduitSize is
            // compared, so conduits of equal size compare as equal whatever their radius.
            Conduit otherConduit = (Conduit)other;

            if (this.ConduitSize > otherConduit.ConduitSize)
            {
                return 1;
            }
            else if (this.ConduitSize < otherConduit.ConduitSize)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Does the book keeping for all conduit records
    /// </summary>
    public class ConduitManager : Manager
    {
        public ConduitManager() : base ("Conduits.dat", RecordType.Conduit)
        {
        }

        protected override void FillDefaults()
        {
            // Each default takes the set's NextKey at the moment of the call, and only the last
            // one passes the save flag true, so the seeded set is saved once.
            this.RecordSet.UpdateRecord(new Conduit(1, 18, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(1.5f, 21, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(2, 24, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(2.5f, 30, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(3, 36, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(4, 48, true, this.RecordSet.NextKey), false);
            this.RecordSet.UpdateRecord(new Conduit(5, 60, true, this.RecordSet.NextKey), true);
        }

        /// <summary>
        /// Gets a single conduit
        /// </summary>
        /// <param name="recordKey">The record key of the conduit being queried</param>
        /// <returns>A conduit</returns>
        public Conduit GetConduit(int recordKey)
        {
            return new Conduit(this.RecordSet.GetRecord(recordKey));
        }
    }
}
