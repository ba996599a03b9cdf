namespace SafePull
{
    public class URL
    {
        //Web address of the manufacturer, unless the config's appSettings key BaseURL names another
        public static string BaseURL = System.Configuration.ConfigurationManager.AppSettings["BaseURL"] ?? "https://www.raldevex.example/";

        /// <summary>
        /// Built from BaseURL when the type initialises, so later changes to BaseURL do not reach
        /// these fields.
        /// </summary>
        public static string VersionCheck = BaseURL + "php/csinterface.php";

        public static string Register = BaseURL + "php/register.php";

        public static string Help = BaseURL + "sp/help.html";

        public static string ProductPage = BaseURL + "sp/main.html";
    }
}
