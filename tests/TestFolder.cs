namespace Bratevik.Resources.Settings.Tests
{
    using System;
    using System.IO;

    /// <summary>
    /// A new folder of a test's own, with the settings files it writes.
    /// </summary>
    internal static class TestFolder
    {
        /// <summary>
        /// Creates an empty folder and writes the files given as name, content pairs into it.
        /// </summary>
        public static string Create(params string[] NamesAndContents)
        {
            string sPath = Path.Combine(Path.GetTempPath(), "settings-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sPath);
            Write(sPath, NamesAndContents);
            return sPath;
        }

        public static void Write(string sPath, params string[] NamesAndContents)
        {
            for (int i = 0; i < NamesAndContents.Length; i += 2)
            {
                string sFile = Path.Combine(sPath, NamesAndContents[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllText(sFile, NamesAndContents[i + 1]);
            }
        }
    }
}
