// Stand-in for the maker's ProductRegistration library (not available here). The maker's licence
// check cannot be reached, so this one always refuses: every product reads as unlicensed.
namespace ProductRegistration
{
    public static class Licensing
    {
        public static string ProductName;
        public static string ProductVersion;
        public static string BuildDate;
        public static string CopyrightStart;
        public static string LicensedTo = "Unlicensed";
        public static string ProductID = "";

        /// <summary>
        /// Refuses every licence: LicensedTo stays "Unlicensed" and no product id is issued.
        /// </summary>
        public static bool ReadLicense()
        {
            LicensedTo = "Unlicensed";
            ProductID = "";
            return false;
        }
    }
}
