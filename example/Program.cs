/*
 * Prints the default system settings to the console. It loads them, reports whether the load
 * succeeded and then prints either the load history or a handful of looked-up values.
 */
namespace Bratevik.Resources.Settings.Example
{
    using System;

    public static class Program
    {
        /// <summary>
        /// Loads SystemSettings.xml from the program's folder upward and prints what it found.
        /// A "code=" argument picks another installation.
        /// </summary>
        public static void Main()
        {
            SystemSettings settings = SystemSettings.DefaultSystemSettings();

            Console.WriteLine("IsLoaded: " + settings.IsLoaded);
            // When nothing loaded, the values below would be meaningless, so the load history is
            // printed to explain why and the program stops.
            if (!settings.IsLoaded)
            {
                Console.WriteLine("LoadHistory:" + Environment.NewLine + settings.LoadHistory);
                return;
            }
            Console.WriteLine("InstallationCode: " + settings.InstallationCode);
            Console.WriteLine("Location: " + settings.Location);
            Console.WriteLine("MediaWebService: " + settings.MediaWebService);
            Console.WriteLine("CommonSetting(company): " + settings.CommonSetting("company"));
            // Passing true asks for the decoded connection string; the tests show that false
            // returns the stored encoded text instead.
            Console.WriteLine("DatabaseConnection(main): " + settings.DatabaseConnection("main", true));
            Console.WriteLine("GetPath(media): " + settings.GetPath("media"));
        }
    }
}
