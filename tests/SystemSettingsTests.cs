/*
 * Checks SystemSettings against one installation written to a temporary folder. The folder holds a
 * pointer file naming ABC, the ABC and XYZ variants, a sites file mapping a directory site to a
 * location, and a media locations file. DefaultSystemSettings gets the folder and optionally an
 * installation code, and the tests read codes, named settings, paths and the chosen media
 * location. The directory site comes from the AD_SITE_NAME environment variable, which WithSite
 * sets for one load and then restores.
 */
namespace Bratevik.Resources.Settings.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Tests in one class run one after another, so those that set AD_SITE_NAME don't meet.
    /// </summary>
    public class SystemSettingsTests
    {
        /// <summary>
        /// The argument is inserted into the common section of the pointer file, so each test can
        /// add or leave out a uselocation element.
        /// </summary>
        private static string Installation(string sUseLocation)
        {
            return TestFolder.Create(
                "SystemSettings.xml", "<settings><common><useinstallation>ABC</useinstallation>" + sUseLocation + "</common></settings>",
                "SystemSettings_ABC.xml",
                "<settings><generic><installationcode>ABC-1</installationcode><installationgroup>Group A</installationgroup>" +
                "<company>Bratevik</company></generic>" +
                "<databases><main><con>" + Encryption.EncodeValue("Server=db") + "</con></main></databases>" +
                "<paths><media>/srv/media/</media></paths>" +
                "<portal><web><timeout>30</timeout></web></portal></settings>",
                "SystemSettings_XYZ.xml", "<settings><generic><installationcode>XYZ-2</installationcode></generic></settings>",
                "SystemSettings_Sites_ABC.xml", "<sites><site adsiteName=\"Oslo\" location=\"South\" /></sites>",
                "MediaLocations_Locations_ABC.xml",
                "<Locations><LocationList>" +
                "<Location Name=\"NORTH\"><WebSite>http://north.local</WebSite><WebService>/Media.asmx</WebService></Location>" +
                "<Location Name=\"South\"><WebSite>http://south.local/</WebSite><WebService>Media.asmx</WebService></Location>" +
                "</LocationList></Locations>");
        }

        /// <summary>
        /// The earlier value is restored in finally, even when loading throws, so later tests see
        /// an unchanged environment. The site must be read while loading, since the variable is
        /// restored before the test inspects the result.
        /// </summary>
        private static SystemSettings WithSite(string sSite, string sPath)
        {
            string sBefore = Environment.GetEnvironmentVariable("AD_SITE_NAME");
            Environment.SetEnvironmentVariable("AD_SITE_NAME", sSite);
            try
            {
                return SystemSettings.DefaultSystemSettings(sPath);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AD_SITE_NAME", sBefore);
            }
        }

        [Fact]
        public void InstallationIsLoadedFromItsFolder()
        {
            string sPath = Installation("");
            SystemSettings settings = SystemSettings.DefaultSystemSettings(sPath);

            Assert.True(settings.IsLoaded);
            Assert.Equal("ABC-1", settings.InstallationCode);
            Assert.Equal("Group A", settings.InstallationGroup);
            // SettingsPath ends with a directory separator.
            Assert.Equal(sPath + Path.DirectorySeparatorChar, settings.SettingsPath);

            // A passed code overrides useinstallation and loads the XYZ variant.
            settings = SystemSettings.DefaultSystemSettings(sPath, "XYZ");
            Assert.True(settings.IsLoaded);
            Assert.Equal("XYZ-2", settings.InstallationCode);
        }

        [Fact]
        public void FolderWithoutSettingsIsNotLoaded()
        {
            // An empty folder holds no SystemSettings.xml, so nothing loads.
            SystemSettings settings = SystemSettings.DefaultSystemSettings(TestFolder.Create());

            Assert.False(settings.IsLoaded);
        }

        [Fact]
        public void NamedSettingsAreRead()
        {
            SystemSettings settings = SystemSettings.DefaultSystemSettings(Installation(""));
            // SystemName and Program select the portal/web section that GetProgramSetting reads;
            // GetSystemSetting names the program explicitly instead.
            settings.SystemName = "portal";
            settings.Program = "web";

            Assert.Equal("Bratevik", settings.AnySetting("generic", "", "company"));
            // true returns the decoded connection string, false the stored encoded text.
            Assert.Equal("Server=db", settings.DatabaseConnection("main", true));
            Assert.Equal(Encryption.EncodeValue("Server=db"), settings.DatabaseConnection("main", false));
            Assert.Equal("Bratevik", settings.CommonSetting("company"));
            Assert.Equal("30", settings.GetProgramSetting("timeout"));
            Assert.Equal("30", settings.GetSystemSetting("web", "timeout"));
            Assert.Equal("/srv/media/", settings.GetPath("media"));
        }

        [Fact]
        public void LocationComesFromUseLocationAndMediaWebServiceFromItsLocation()
        {
            SystemSettings settings = SystemSettings.DefaultSystemSettings(Installation("<uselocation>North</uselocation>"));

            Assert.Equal("North", settings.Location);
            Assert.Equal("http://north.local/Media.asmx", settings.MediaWebService);
        }

        [Fact]
        public void DirectorySiteDecidesTheLocationWithTheFileValueAsFallback()
        {
            // With source="ldap", the site Oslo maps through the sites file to South. With no
            // site, the file's North is the fallback, and LoadHistory notes the failed sites
            // lookup.
            string sPath = Installation("<uselocation source=\"ldap\">North</uselocation>");

            SystemSettings settings = WithSite("Oslo", sPath);
            Assert.Equal("South", settings.Location);
            Assert.Equal("http://south.local/Media.asmx", settings.MediaWebService);

            settings = WithSite(null, sPath);
            Assert.Equal("North", settings.Location);
            Assert.Contains("Could not load Sites file", settings.LoadHistory);
        }

        [Fact]
        public void SiteMissingFromTheSitesFileKeepsTheFallback()
        {
            // An unknown site, Bergen, keeps the fallback North instead of leaving Location empty.
            SystemSettings settings = WithSite("Bergen", Installation("<uselocation source=\"ldap\">North</uselocation>"));

            Assert.Equal("North", settings.Location);
            Assert.Equal("http://north.local/Media.asmx", settings.MediaWebService);
        }

        [Fact]
        public void EmptyUseLocationIsLookedUpBySite()
        {
            // With an empty or absent uselocation, the site alone decides the location.
            Assert.Equal("South", WithSite("Oslo", Installation("<uselocation />")).Location);
            Assert.Equal("South", WithSite("Oslo", Installation("")).Location);
        }
    }
}
