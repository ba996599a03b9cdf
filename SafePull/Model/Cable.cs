/*
 * Represents a cable as a keyed record whose attributes are stored as record data under short
 * string keys and parsed back on every read. Material, wire size and voltage are kept as keys and
 * resolved through the managers on PullDashboard when names, constants or sizes are needed. From
 * these it derives a maximum pulling tension, a hash of all stored values, and a row of display
 * strings ending with the base Active value.
 */
using System;
using System.Collections.Generic;
using FileManager;

using SafePull.Forms;
using Security;
using Debugger;

namespace SafePull.Model
{
    public class Cable : BaseRecord
    {
        #region Attributes
        public static string att_NOC = "noc";
        public static string att_MaterialKey = "mk";
        public static string att_WireSizeKey = "wk";
        public static string att_OuterDiameter = "od";
        public static string att_Descriptor = "descriptor";
        public static string att_WPF = "wpf";
        public static string att_Spec = "spec";
        public static string att_VoltageKey = "vk";

        #endregion

        /// <summary>
        /// Read from PullDashboard when each Cable is constructed; MaximumAllowableTension uses
        /// these fields, while the other lookups read PullDashboard on each call.
        /// </summary>
        private MaterialManager _materialManager = PullDashboard.MaterialManager;
        private WireSizeManager _wireSizeManager = PullDashboard.WireSizeManager;

        public byte NumberOfConductors
        {
            get { return Byte.Parse(GetRecordData(att_NOC).ToString()); }
            set { AddRecordData(att_NOC, value); }
        }

        public int CableMaterialKey
        {
            get { return Int32.Parse(GetRecordData(att_MaterialKey).ToString()); }
            set { AddRecordData(att_MaterialKey, value); }
        }

        public string MaterialName
        {
            get { return PullDashboard.MaterialManager.GetMaterial(CableMaterialKey).MaterialName; }
        }

        public float MaterialStressConstant
        {
            get { return PullDashboard.MaterialManager.GetMaterial(CableMaterialKey).StressConstant; }
        }

        public int WireSizeKey
        {
            get { return Int32.Parse(GetRecordData(att_WireSizeKey).ToString()); }
            set { AddRecordData(att_WireSizeKey, value); }
        }

        public WireSize WireSize
        {
            get { return PullDashboard.WireSizeManager.GetWireSize(WireSizeKey); }
        }

        public float OuterDiameter
        {
            get { return float.Parse(GetRecordData(att_OuterDiameter).ToString()); }
            set { AddRecordData(att_OuterDiameter, value); }
        }

        public string Descriptor
        {
            get { return GetRecordData(att_Descriptor).ToString(); }
            set { AddRecordData(att_Descriptor, value); }
        }

        public int VoltageKey
        {
            get { return Int32.Parse(GetRecordData(att_VoltageKey).ToString()); }
            set { AddRecordData(att_VoltageKey, value); }
        }

        public float WeightPerFoot
        {
            get { return float.Parse(GetRecordData(att_WPF).ToString()); }
            set { AddRecordData(att_WPF, value); }
        }

        public string Specification
        {
            get { return GetRecordData(att_Spec).ToString(); }
            set { AddRecordData(att_Spec, value); }
        }

        public Cable(Record record) : base(record) { }

        /// <summary>
        /// Entries are copied as strings, overwriting same-named keys; Active is set afterward, so
        /// an "active" entry in paramTable is replaced by the active argument.
        /// </summary>
        public Cable(Dictionary<string, string> paramTable, int recordKey, bool active) : base(recordKey)
        {
            DBG.PrintLine(recordKey.ToString());

            foreach(string s in paramTable.Keys)
            {
                RecordData[s] = paramTable[s];
            }

            Active = active;
        }

        public string GenerateHash()
        {
            string str = "";

            // Values are joined without separators in RecordData's enumeration order and then
            // MD5-hashed, so the same values in a different order give a different hash.
            foreach(object o in RecordData.Values)
            {
                str += o.ToString();
            }

            return Cryptographer.CreateMD5(str);
        }

        public double MaximumAllowableTension
        {
            get
            {
                // Conductors times material stress constant times circular mils: 3 conductors,
                // constant 0.008 and 250000 mils give 6000, while 4 conductors give 8000 cut to
                // 80%, 6400, rounded to whole units.
                double tm = NumberOfConductors * ((Material)_materialManager.GetBaseRecord(CableMaterialKey)).StressConstant *
                    ((WireSize)_wireSizeManager.GetBaseRecord(WireSizeKey)).CircularMils;

                return Math.Round((NumberOfConductors > 3) ? tm * 0.8 : tm, 0);
            }
        }

        public override List<string> ToStringList()
        {
            List<string> vals = new List<string>();

            // Column order: key, descriptor, specification, voltage, material name, trade size,
            // conductor count, weight per foot, outer diameter; the base list then adds Active
            // last.
            vals.AddRange(
                new string[] {
                    RecordKey.ToString(),
                    Descriptor,
                    Specification,
                    ((VoltageClass)PullDashboard.VoltageClassManager.GetBaseRecord(VoltageKey)).Voltage,
                    ((Material)PullDashboard.MaterialManager.GetBaseRecord(CableMaterialKey)).MaterialName,
                    ((WireSize)PullDashboard.WireSizeManager.GetBaseRecord(WireSizeKey)).TradeSize,
                    NumberOfConductors.ToString(),
                    WeightPerFoot.ToString(),
                    OuterDiameter.ToString()
                });

            vals.AddRange(base.ToStringList());

            return vals;
        }
    }
}
