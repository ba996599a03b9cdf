using FileManager;
using System;

namespace SafePull.Model
{
    /// <summary>
    /// User settings record. Some getters fall back to a default when the key is absent, while
    /// others parse without a fallback.
    /// </summary>
    public class Setting : Record
    {
        string rfDelimeter = "[;;]";
        private string att_CheckUpdate = "checkupdate", att_Foreground = "foreground", att_ExportDelimeter = "exportdelimeter", att_AutoSave = "autosave", att_RecentFiles = "recentfiles", att_RecentFilesEnabled = "recentfilesenabled", att_SafetyFactor = "safetyfactor";
        string att_SuppressWarning = "suppresswarning";
        /// <summary>
        /// enable recently used files for quick links on startup
        /// </summary>
        public bool RecentFilesEnabled
        {
            get
            {
                // Records without this key default to true, the same value the constructor sets.
                if (!RecordData.ContainsKey(att_RecentFilesEnabled))
                    return true;
                return Boolean.Parse(GetRecordData(att_RecentFilesEnabled).ToString());
            }
            set
            {
                AddRecordData(att_RecentFilesEnabled, value);
            }
        }
        /// <summary>
        /// suppress warning for the resultant tension if it approaches the limit.
        /// It is still dangerous to leave it on - exercise caution
        /// </summary>
        public bool SuppressWarning
        {
            get
            {
                // Records without this key default to false, so warnings stay on.
                if (!RecordData.ContainsKey(att_SuppressWarning))
                    return false;
                return Boolean.Parse(GetRecordData(att_SuppressWarning).ToString());
            }
            set
            {
                AddRecordData(att_SuppressWarning, value);
            }
        }
        /// <summary>
        /// a string of recently used files - quick startup
        /// </summary>
        public string RecentFiles
        {
            get
            {
                // No fallback here, unlike the flags above.
                return GetRecordData(att_RecentFiles).ToString();
            }
            set
            {
                AddRecordData(att_RecentFiles, value);
            }
        }
        /// <summary>
        /// the recently used files, newest first
        /// </summary>
        public string[] RecentFileList
        {
            get
            {
                return RecentFiles.Split(new string[] { rfDelimeter }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
        /// <summary>
        /// puts the file first in the recent files, once
        /// </summary>
        public void AddRecentFile(string path)
        {
            System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>(RecentFileList);
            files.Remove(path);
            files.Insert(0, path);
            RecentFiles = string.Join(rfDelimeter, files);
        }
        /// <summary>
        /// the character used for exporting tables
        /// </summary>
        public string ExportDelimeter
        {
            get
            {
                return GetRecordData(att_ExportDelimeter).ToString();
            }
            set
            {
                AddRecordData(att_ExportDelimeter, value);
            }
        }
        /// <summary>
        /// check for update flag
        /// </summary>
        public bool CheckUpdate
        {
            get
            {
                // CheckUpdate, AutoSave and KeepInForeground have no missing-key default.
                // Boolean.Parse throws FormatException for text other than true or false.
                return Boolean.Parse(GetRecordData(att_CheckUpdate).ToString());
            }
            set
            {
                AddRecordData(att_CheckUpdate, value);
            }
        }
        /// <summary>
        /// autosave flag
        /// </summary>
        public bool AutoSave
        {
            get
            {
                return Boolean.Parse(GetRecordData(att_AutoSave).ToString());
            }
            set
            {
                AddRecordData(att_AutoSave, value);
            }
        }
        /// <summary>
        /// keepinforeground flag, for topmost attribute in form
        /// </summary>
        public bool KeepInForeground
        {
            get
            {
                return Boolean.Parse(GetRecordData(att_Foreground).ToString());
            }
            set
            {
                AddRecordData(att_Foreground, value);
            }
        }
        /// <summary>
        /// the safety factor for cable strength
        /// </summary>
        public float SafetyFactor
        {
            get
            {
                if (!RecordData.ContainsKey(att_SafetyFactor))//default when the stored settings lack the value
                    return 0.8f;
                return float.Parse(GetRecordData(att_SafetyFactor).ToString());
            }
            set
            {
                AddRecordData(att_SafetyFactor, value);
            }
        }
        
        /// <summary>
        /// Takes stored values as they are. Nothing is defaulted here.
        /// </summary>
        public Setting(Record record) : base(record)
        {

        }
        /// <summary>
        /// creates a basic setting
        /// </summary>
        public Setting() : base(0)
        {
            // Every key is written so all getters can parse without a missing entry.
            ExportDelimeter = ";";
            KeepInForeground = false;
            AutoSave = false;
            CheckUpdate = true;
            RecentFiles = "";
            SafetyFactor = 0.8f;
            RecentFilesEnabled = true;
            SuppressWarning = false;
        }
    }
}
