/*
 * Loads the system-wide settings file (SystemSettings.xml unless a path says otherwise) through
 * the base settings search, then derives installation, location and media service values from it.
 * Each constructor calls the overridden LoadSettingsFromLocation, which fills in an installation
 * code from the command line or application config, forces the root element to "settings" and, on
 * success, runs SetupInternals. SetupInternals works in a fixed order: settings folder,
 * installation code and group, location (from the file or from the machine's Active Directory site
 * via a sites file), then the media web service address from a locations file. The setting
 * accessors turn system, program and name triples into case-insensitive paths under the settings
 * root.
 */
namespace Bratevik.Resources.Settings
{
    using System;
    using System.IO;
    using System.Diagnostics;
    using System.Xml;
    using ActiveDs;
    using System.Configuration;

    public class SystemSettings : SettingsFile
    {
        public const string GENERIC_CONFIG_FILENAME = "SystemSettings.xml";

        #region Properties

        public String Program { get; set; }
        public String SystemName { get; set; }

        /// <summary>
        /// True only once SetupInternals has finished after a successful load. Each new load resets
        /// it to false first, so it can differ from the base Loaded flag.
        /// </summary>
        public Boolean IsLoaded { get; private set; }

        /// <summary>
        /// Location Code of the current installation, connect strings etc. are found from here
        /// </summary>
        public String Location { get; private set; }

        /// <summary>
        /// Installation code of this installation, file name settings will be sourced from
        /// </summary>
        public String InstallationCode { get; private set; }
        public String InstallationGroup { get; private set; }
        public String PathLocationsXML { get; private set; }
        public String MediaWebService { get; private set; }
        public String SettingsPath { get; private set; }
        /// <summary>
        /// PopulateMediaLocations only builds this from PathLocationsXML while it is still null, so
        /// an instance assigned here is kept and reused.
        /// </summary>
        public SettingsFile LocationSettings { get; set; }
        #endregion Properties


        #region publicmethods

        public static SystemSettings DefaultSystemSettings()
        {
            return new SystemSettings();
        }

        public static SystemSettings DefaultSystemSettings(string StartingPath)
        {
            return new SystemSettings(StartingPath, "");
        }

        public static SystemSettings DefaultSystemSettings(string StartingPath, string UseSystemSettingsInstallationCode)
        {
            return new SystemSettings(StartingPath, UseSystemSettingsInstallationCode);
        }
        /// <summary>
        /// Command-line arguments win over the application config, and the first matching argument
        /// wins. Any exception in either source is swallowed, and "" comes back when nothing is
        /// found.
        /// </summary>
        public string GetAppplicationInstallationCode()
        {
            string ret = "";
            try
            {
                // Check Command Line for request 'InstallationCode=ABC123'
                string[] args = Environment.GetCommandLineArgs();
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].StartsWith("installationcode=", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // 17 is the length of "installationcode=", so "InstallationCode=ABC123"
                        // yields "ABC123". The longer prefix is tested first, so the "code="
                        // branch never takes it.
                        ret = args[i].Substring(17);
                        break;
                    }
                    else if (args[i].StartsWith("code=", StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret = args[i].Substring(5);
                        break;
                    }
                }
            }
            catch
            {
            }
            if (ret.Length > 0) return ret;

            try
            {
                // Check Application Config file
                ret = System.Configuration.ConfigurationManager.AppSettings.Get("InstallationCode") ?? "";
            }
            catch
            {
            }
            return ret;
        }


        /// <summary>
        /// A relative name is searched for by the base class. The search starts in the entry
        /// assembly or web application folder and climbs parent folders up to the root.
        /// </summary>
        public SystemSettings()
        {
            // Virtual dispatch reaches the override below, so the installation-code and root-name
            // rules apply here too. The result is discarded, so check IsLoaded afterwards.
            LoadSettingsFromLocation(GENERIC_CONFIG_FILENAME, "");
        }


        public SystemSettings(String sPath)
        {
            LoadSettingsFromLocation(Path.Combine(sPath, GENERIC_CONFIG_FILENAME), "");
        }
        public SystemSettings(String sPath, string UseSystemSettingsInstallationCode)
        {
            LoadSettingsFromLocation(Path.Combine(sPath, GENERIC_CONFIG_FILENAME), UseSystemSettingsInstallationCode);
        }

        public override Boolean LoadSettingsFromLocation(String sSettingFileName)
        {
            return LoadSettingsFromLocation(sSettingFileName, "", "");
        }

        public override Boolean LoadSettingsFromLocation(string sSettingFileName, string UseSystemSettingsInstallationCode)
        {
            return LoadSettingsFromLocation(sSettingFileName, "", UseSystemSettingsInstallationCode);
        }

        /// <summary>
        /// Any root name passed in is ignored and replaced with "settings". The two-argument
        /// overloads route here as well.
        /// </summary>
        public override Boolean LoadSettingsFromLocation(string sSettingFileName, string sRootElementName, string UseSystemSettingsInstallationCode)
        {
            IsLoaded = false;

            // If this is still "" after the lookup, the base search may take a code from
            // /settings/common/useinstallation in the file it finds.
            if (UseSystemSettingsInstallationCode.Length == 0) UseSystemSettingsInstallationCode = GetAppplicationInstallationCode();

            // A bare folder such as "C:\app\" becomes "C:\app\SystemSettings.xml", and an empty
            // name becomes just the generic file name.
            if ((sSettingFileName.Length == 0) || (sSettingFileName.EndsWith("\\")) || (sSettingFileName.EndsWith("/")))
            {
                sSettingFileName += GENERIC_CONFIG_FILENAME;
            }

            // On failure this returns before SetupInternals, so IsLoaded stays false and the
            // derived properties keep their earlier values.
            if (!base.LoadSettingsFromLocation(sSettingFileName, "settings", UseSystemSettingsInstallationCode))
            {
                return false;
            }

            SetupInternals();
            return true;
        }

        /// <summary>
        /// Steps run in dependency order: SettingsPath and InstallationUsed feed the sites lookup
        /// in FindLocation, and Location and PathLocationsXML feed PopulateMediaLocations.
        /// </summary>
        private void SetupInternals()
        {
            if (!Loaded) throw new Exception("Unable to load settings: " + LoadHistory);
            // Strips the file name from the local path, leaving the folder with its trailing
            // separator. For example, "C:\app\SystemSettings_ABC.xml" minus
            // "SystemSettings_ABC.xml" gives "C:\app\".
            this.SettingsPath = FileUri.LocalPath.Substring(0, FileUri.LocalPath.Length - Filename.Length);
            // With InstallationUsed "ABC" this gives "C:\app\MediaLocations_Locations_ABC.xml".
            // InstallationUsed is only set when an installation code was applied; otherwise it
            // concatenates as empty, giving "MediaLocations_Locations_.xml".
            PathLocationsXML = Path.Combine(SettingsPath, "MediaLocations_Locations_" + InstallationUsed + ".xml");
            FindInstallation();
            FindLocation();
            PopulateMediaLocations();
            IsLoaded = Loaded;
        }

        public void DebugChangeSettings()
        {
            if (!Debugger.IsAttached) return; // Only to change this for testing, should never be reached in a deployed environment
        }


        #region AnySettings...

        /// <summary>
        /// Generic Setting Method, get any setting with back references to generic if it's not found there.
        /// </summary>
        /// <param name="sSystem">Server</param>
        /// <param name="sProgram">Application</param>
        /// <param name="sSettingName">Name of Setting</param>
        /// <returns>Value of setting</returns>
        public string AnySetting(string sSystem, string sProgram, string sSettingName)
        {
            return AnySetting(sSystem, sProgram, sSettingName, false);
        }

        /// <summary>
        /// The three names become one path relative to the settings root element, with each level
        /// matched case-insensitively unless the base switches that off.
        /// </summary>
        public string AnySetting(string sSystem, string sProgram, string sSettingName, Boolean bDecrypt)
        {
            return GetSetting(bDecrypt, sSystem, sProgram, sSettingName);
        }


        public string DatabaseConnection(string sConName, Boolean bDecrypt)
        {
            // Reads the con element under databases/<sConName>.
            return AnySetting("databases", sConName, "con", bDecrypt);
        }

        public string CommonSetting(string sSettingName)
        {
            return CommonSetting(sSettingName, false);
        }

        public string CommonSetting(string sSettingName, Boolean bDecrypt)
        {
            // The empty program level makes the path "generic//name", a descendant step, so the
            // setting is found at any depth under generic.
            return AnySetting("generic", "", sSettingName, bDecrypt);
        }

        public string GetProgramSetting(string sSettingName)
        {
            return GetProgramSetting(sSettingName, false);
        }

        public string GetProgramSetting(string sSettingName, Boolean bDecrypt)
        {
            // Program and SystemName are never read from the file here; callers must set them.
            return GetSystemSetting(Program, sSettingName, bDecrypt);
        }

        public string GetSystemSetting(string sProgram, string sSettingName)
        {
            return GetSystemSetting(sProgram, sSettingName, false);
        }

        public string GetSystemSetting(string sProgram, string sSettingName, Boolean bDecrypt)
        {
            return AnySetting(SystemName, sProgram, sSettingName, bDecrypt);
        }
        #endregion AnySettings

       
        #region PopulateLocationSettings
        #region LDAP
        /// <summary>
        /// InstallationCode defaults to InstallationUsed. SettingsPointerXML is only set when an
        /// installation code was applied, and then generic values in the loaded settings override
        /// both fields.
        /// </summary>
        private void FindInstallation()
        {
            InstallationCode = this.InstallationUsed; 
            if (SettingsPointerXML != null)
            {
                XmlNode xnode = SettingsXML.DocumentElement.SelectSingleNode("/settings/generic/installationcode");

                if (xnode != null)
                {
                    InstallationCode = xnode.InnerText;
                }
                xnode = SettingsXML.DocumentElement.SelectSingleNode("/settings/generic/installationgroup");

                if (xnode != null)
                {
                    InstallationGroup = xnode.InnerText;
                }
            }

        }
        /// <summary>
        /// uselocation is read from the pointer file, not the installation file. Empty text, or a
        /// source attribute of "ldap" in any case, sends the lookup to Active Directory with the
        /// file's text as the fallback.
        /// </summary>
        private void FindLocation()
        {
            if (SettingsPointerXML != null)
            {
                XmlNode xnode = SettingsPointerXML.DocumentElement.SelectSingleNode("/settings/common/uselocation");

                if (xnode != null)
                {
                    Location = xnode.InnerText;

                    if ((Location == String.Empty) || (((xnode.Attributes["source"] != null) && (xnode.Attributes["source"].InnerText.ToLower() == "ldap"))))
                    {
                        // Reset to from LDAP
                        Location = GetLocationFromLDAP(SettingsPath, Location, InstallationUsed, "location");
                    }
                }
                else
                {
                    // No location, we must find from LDAP
                    Location = GetLocationFromLDAP(SettingsPath, Location, InstallationUsed, "location");
                }
            }
            else
            {
                // With no pointer file, the fallback is the current Location, which is null on the
                // first load.
                Location = GetLocationFromLDAP(SettingsPath, Location, InstallationUsed, "location");
            }
        }

        private String GetLocationFromLDAP(String sPath, String sSetLocation, String sInstCode, String sLocationType)
        {
            string sLocation = String.Empty;

            string sSite = null;

            ADSystemInfo sysInfo = new ADSystemInfoClass();
            // sPath ends with a separator, giving names like
            // "C:\app\SystemSettings_Sites_ABC.xml". The base search may find the file in a parent
            // folder instead.
            string SitesXML = sPath + "SystemSettings_Sites_" + sInstCode + ".xml";
            SettingsFile Sites;
            try
            {
                sSite = sysInfo.SiteName;
                Sites = new SettingsFile(SitesXML,"sites");
                if (Sites.Loaded)
                {
                    // Reads the attribute named by sLocationType from the site whose adsiteName
                    // equals this machine's Active Directory site name. That comparison is
                    // case-sensitive, unlike the setting accessors.
                    sLocation = Sites.GetValueFromXPath("/sites/site[@adsiteName='"+sSite+"']/@"+sLocationType);
                }
            }
            catch
            {
                // A failure is only logged to LoadHistory. sLocation stays empty, so the fallback
                // location is returned.
                ApendLocationSearchHistory("Could not load Sites file: " + SitesXML + Environment.NewLine);
            }


            if (String.IsNullOrEmpty(sLocation)) sLocation = sSetLocation;

            return sLocation;
        }
        #endregion LDAP

        /// <summary>
        /// Find the settings for this location in media locations and populate
        /// the media web service address
        /// </summary>
        private void PopulateMediaLocations()
        {


            try
            {
                // If loading throws, the error is logged and the method returns, leaving
                // MediaWebService at its previous value.
                if (LocationSettings == null) LocationSettings = new SettingsFile(PathLocationsXML, "Locations");
            }
            catch (Exception ex)
            {
                LoadHistory += "MediaLocationsError: " + ex.Message + Environment.NewLine; return;
            }

            String sWebsite = "";
            String sWebService = "";
            String sMediaPage = "";
            String sCheckFile = String.Empty;
            String sMediaLocationService = String.Empty;
            String sXpath = null;

            XmlNode osNode = null;
            try
            {
                // Each lookup sits in its own try, so a failure, including a null Location, leaves
                // only that value empty. Location names are compared after lowercasing both sides.
                sXpath = "/Locations/LocationList/Location[translate(@Name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + Location.ToLower() + "']/WebSite";

                osNode = LocationSettings.GetNode(sXpath);
                if (osNode!= null)
                {
                    sWebsite = osNode.InnerText;
                }
            }
            catch
            {
            }

            osNode = null;
            try
            {
                sXpath = "/Locations/LocationList/Location[translate(@Name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + Location.ToLower() + "']/WebService";

                osNode = LocationSettings.GetNode(sXpath);
                if (osNode != null)
                {
                    sWebService = osNode.InnerText;
                }
            }
            catch
            {
            }

            osNode = null;
            try
            {
                sXpath = "/Locations/LocationList/Location[translate(@Name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + Location.ToLower() + "']/MediaPage";

                osNode = LocationSettings.GetNode(sXpath);
                if (osNode != null)
                {
                    sMediaPage = osNode.InnerText;
                }
            }
            catch
            {
            }

            osNode = null;
            try
            {
                sXpath = "/Locations/LocationList/Location[translate(@Name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + Location.ToLower() + "']/Check";

                osNode = LocationSettings.GetNode(sXpath);
                if (osNode != null)
                {
                    sCheckFile = osNode.InnerText;
                }
            }
            catch
            {
            }

            osNode = null;
            try
            {
                sXpath = "/Locations/LocationList/Location[translate(@Name,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + Location.ToLower() + "']/MediaLocationService";

                osNode = LocationSettings.GetNode(sXpath);
                if (osNode != null)
                {
                    sMediaLocationService = osNode.InnerText;
                }
            }
            catch
            {
            }



            if ((sWebsite.Length > 0) && !sWebsite.EndsWith("/") && !sWebsite.EndsWith("\\")) sWebsite += "/";

            if (sWebService.StartsWith("/") || sWebService.StartsWith("\\")) sWebService = sWebService.Substring(1);
            if (sMediaPage.StartsWith("/") || sMediaPage.StartsWith("\\")) sMediaPage = sMediaPage.Substring(1);
            if (sCheckFile.StartsWith("/") || sCheckFile.StartsWith("\\")) sCheckFile = sCheckFile.Substring(1);

            // An empty WebSite leaves just the service part, and a missing location leaves this as
            // "".
            MediaWebService = sWebsite + sWebService;
        }

        #endregion

        #region locationsettings

        public String GetPath(String PathName)
        {
            // The empty middle level becomes a descendant step, so the path name is found at any
            // depth under paths.
            return AnySetting("paths", "", PathName, false);
        }
        #endregion locations
        #endregion publicmethods
    }

}
