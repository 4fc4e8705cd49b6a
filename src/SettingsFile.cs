namespace Bratevik.Resources.Settings
{
    #region using

    using System;
    using System.IO;
    using System.Text;
    using System.Web.Hosting;
    using System.Reflection;
    using System.Xml;
    using System.Collections;
    using System.Collections.Generic;


    #endregion using

    public class SettingsFile
    {
        /// <summary>
        /// Shared by every instance and keyed by the file's absolute path, so all instances reading
        /// the same file share one 60-second throttle window.
        /// </summary>
        private static Hashtable _htLastFileChangedCheck = Hashtable.Synchronized(new Hashtable());
        #region Properties
        internal string Filename { get; private set; }
        internal Uri FileUri { get; private set; }

        public XmlDocument SettingsXML { get; set; }
        internal XmlDocument SettingsPointerXML { get; private set; }

        public bool Loaded { get; private set; }

        public DateTime ModifiedUTC { get; private set; }
        internal DateTime LastModifiedCheckUTC { get; private set; }

        public string LoadHistory { get; protected set; }

        /// <summary>
        /// Reused on reload so a changed file must still have the same root element name, unless
        /// this is blank or null.
        /// </summary>
        public string RootElementName { get; internal set; }
        /// <summary>
        /// Holds the installation code whose "_code" file variant was tried, even if that variant
        /// failed to load and the pointer file was kept.
        /// </summary>
        protected string InstallationUsed { get; set; }
        
        internal bool CaseSensitiveSettingNames { get; set; }
        #endregion Properties

        #region public methods
        public SettingsFile()
        {
            Loaded = false;
            CaseSensitiveSettingNames = false;
        }

        public SettingsFile(string sSettingFileName)
            : this(sSettingFileName, "", "")
        { }

        public SettingsFile(string sSettingFileName, string sRootElementName)
            : this(sSettingFileName, sRootElementName, "")
        { }

        /// <summary>
        /// A rooted name is split so the upward search starts in its own folder; a bare name starts
        /// from the application directory.
        /// </summary>
        public SettingsFile(string sSettingFileName, string sRootElementName, string UseSystemSettingsInstallationCode)
        {
            if (Path.IsPathRooted(sSettingFileName))
            {
                Loaded = SetupFile(Path.GetDirectoryName(sSettingFileName), Path.GetFileName(sSettingFileName), sRootElementName, UseSystemSettingsInstallationCode);
            }
            else
            {
                // A relative name that includes folders is combined with each directory in turn
                // during the upward search.
                Loaded = SetupFile("", sSettingFileName, sRootElementName, UseSystemSettingsInstallationCode);
            }
            CaseSensitiveSettingNames = false;
        }


        /// <summary>
        /// Load the settings from a given Location For Settings.xml file
        /// </summary>
        /// <param name="sSettingFileName">Location of settings file to load (with Settings.xml filename included)</param>
        /// <returns>True if loaded correctly</returns>
        public virtual Boolean LoadSettingsFromLocation(String sSettingFileName)
        {
            return LoadSettingsFromLocation(sSettingFileName, "", "");
        }

        /// <summary>
        /// Load the settings from a given Location For Settings.xml file
        /// </summary>
        /// <param name="sSettingFileName">Location of settings file to load (with Settings.xml filename included)</param>
        /// <param name="UseSystemSettingsInstallationCode">Installation code to load from (leave blank for normal behaviour)</param>
        /// <returns>True if loaded correctly</returns>
        /// 
        public virtual Boolean LoadSettingsFromLocation(string sSettingFileName, string UseSystemSettingsInstallationCode)
        {
            return LoadSettingsFromLocation(sSettingFileName, "", UseSystemSettingsInstallationCode);
        }

        /// <summary>
        /// Load the settings from a given Location For Settings.xml file
        /// </summary>
        /// <param name="sSettingFileName">Location of settings file to load (with Settings.xml filename included)</param>
        /// <param name="UseSystemSettingsInstallationCode">Installation code to load from (leave blank for normal behaviour)</param>
        /// <returns>True if loaded correctly</returns>
        /// 
        public virtual Boolean LoadSettingsFromLocation(string sSettingFileName, string sRootElementName, string UseSystemSettingsInstallationCode)
        {
            // Appended here, but SetupFile replaces LoadHistory with its own log, so this line
            // only lasts until the search finishes.
            LoadHistory += "New LoadLocation \"" + sSettingFileName + "\"" + Environment.NewLine;

            Loaded = SetupFile("", sSettingFileName, sRootElementName, UseSystemSettingsInstallationCode);

            return Loaded;
        }

        /// <summary>
        /// Find and load the settings file for the name in the given path
        /// </summary>
        /// <param name="sSettingFileName">Settings File to load itw ill search for the first location</param>
        /// <returns>True if loaded</returns>
        private Boolean SetupFile(string sSettingFileName, string UseSystemSettingsInstallationCode)
        {
            if (Path.IsPathRooted(sSettingFileName))
            {
                return SetupFile(Path.GetDirectoryName(sSettingFileName), Path.GetFileName(sSettingFileName), "", UseSystemSettingsInstallationCode);
            }
            else
            {
                return SetupFile("", sSettingFileName, "", UseSystemSettingsInstallationCode);
            }
        }

        /// <summary>
        /// Find and load the settings file for the name in the given path
        /// </summary>
        /// <param name="sPath">Path to settings file</param>
        /// <param name="sSettingFileName">Settings File to load ignore if UseSystemSettings is true</param>
        /// <param name="UseSystemSettingsInstallationCode">If we are to load the real settings from a different file</param>
        /// <returns>True if loaded</returns>
        private Boolean SetupFile(String sSettingsPath, String sSettingFileName, String sRootElementName, string UseSystemSettingsInstallationCode)
        {
            bool boolLoaded = false;

            StringBuilder sbLoadHistory = new StringBuilder();

            sbLoadHistory.AppendLine("Searching for " + sSettingFileName);

            XmlDocument Xml = FindXML(sSettingsPath, sSettingFileName, sRootElementName, UseSystemSettingsInstallationCode, ref sbLoadHistory);

            // A missing document or empty root counts as not loaded, and the previous SettingsXML
            // is kept rather than cleared.
            boolLoaded = ((Xml != null) && (Xml.DocumentElement != null));

            if (boolLoaded)
            {
                SettingsXML = Xml;
            }

            //Save Everything
            RootElementName = sRootElementName;
            LoadHistory = sbLoadHistory.ToString();
            return boolLoaded;
        }

        /// <summary>
        /// Walks from sPath up to the drive root and returns the first file that loads and passes
        /// the root check, or null when none is found.
        /// </summary>
        private XmlDocument FindXML(String sPath, String sSettingFileName, String sRootElementName, String UseSystemSettingsInstallationCode, ref StringBuilder sbLog)
        {
            XmlDocument rtnXML = new XmlDocument();

            if ((sPath == null) || (sPath == String.Empty))
            {
                sPath = CurrentDirectory();
            }
            Boolean blnFound = false;

            while (!blnFound)
            {
                FileInfo fiSettings = null;

                try
                {
                    fiSettings = new FileInfo(Path.Combine(sPath,sSettingFileName));

                    sbLog.AppendLine(String.Format("Checking path : {0}", fiSettings.FullName));

                    if (fiSettings.Exists)
                    {
                        rtnXML = LoadSettingsXML(fiSettings.FullName, fiSettings.Name, sRootElementName, ref sbLog);

                        if (rtnXML != null)
                        {
                            //We were to use installation,  
                            XmlNode Install = rtnXML.DocumentElement.SelectSingleNode("/settings/common/useinstallation");
                            // An explicit installation code passed in always wins over the
                            // useinstallation element in the file.
                            if (Install != null && String.IsNullOrEmpty(UseSystemSettingsInstallationCode))
                            {
                                //we did not pass an install code and the settings found said we should, use that
                                UseSystemSettingsInstallationCode = Install.InnerText;
                            }   
                            if (!String.IsNullOrEmpty(UseSystemSettingsInstallationCode))
                            {
                                //Graft in and use installation
                                this.SettingsPointerXML = rtnXML;
                                // Derives the variant from the resolved file URI, after any
                                // redirect, so "C:/cfg/SystemSettings.xml" with code "ABC" becomes
                                // "SystemSettings_ABC.xml" in the same folder. Every ".xml" in the
                                // path is replaced, not just the extension.
                                try
                                {
                                    rtnXML = LoadSettingsXML(FileUri.AbsoluteUri.Replace(".xml", "_" + UseSystemSettingsInstallationCode + ".xml"), FileUri.Segments[FileUri.Segments.Length - 1].Replace(".xml", "_" + UseSystemSettingsInstallationCode + ".xml"), sRootElementName, ref sbLog);
                                }
                                catch (IOException ex)
                                {
                                    // A missing variant falls back to the pointer file below.
                                    sbLog.AppendLine(String.Format("Error checking file at {0}, The error reported was: {1}", fiSettings.FullName, ex.Message));
                                    rtnXML = null;
                                }
                                // Set even when the variant fails and the pointer file is used
                                // instead, so later file names built from it still use the code.
                                InstallationUsed = UseSystemSettingsInstallationCode;
                                //if it turned out to be null then switch back
                                if (rtnXML == null)
                                {
                                    // If the variant fails to load, the pointer document itself
                                    // becomes the settings. SettingsPointerXML still refers to it,
                                    // so later steps treat it as a redirected load.
                                    rtnXML = SettingsPointerXML;
                                }
                            }
                            // Taken from BaseURI so FileUri and Filename describe the document
                            // actually returned, which matters after a fallback.
                            this.FileUri = new Uri(rtnXML.BaseURI);
                            this.Filename = this.FileUri.IsFile ? this.FileUri.Segments[this.FileUri.Segments.Length -1] : String.Empty ;
                            return rtnXML;
                        }

                    }
                }
                catch (XmlException ex)
                {
                    sbLog.AppendLine(String.Format("File found at {0}, but could not be loaded into XML the parsing error was:{1}, Line{2}, Pos {3}", (fiSettings == null ? "Unknown" : fiSettings.FullName), ex.Message, ex.LineNumber, ex.LinePosition));
                }
                catch (Exception ex)
                {
                    sbLog.AppendLine(String.Format("Error checking file at {0}, The error reported was: {1}", (fiSettings == null ? "Unknown": fiSettings.FullName), ex.Message ));
                }

                try
                {
                    // Runs after a load failure too, so a bad file in one folder does not stop the
                    // search. The next folder is the parent of the folder searched, not of the
                    // file, so a name with subfolders still climbs.
                    String sNextDir = new DirectoryInfo(sPath).Parent.FullName;

                    // At a root, Parent returns the same path again, which ends the loop. A null
                    // Parent throws and is caught below instead.
                    if (sNextDir == sPath) break;

                    sPath = sNextDir;
                }
                catch (Exception ex)
                {
                    sbLog.AppendLine(String.Format("Error checking file at {0}, The error reported was: {1}", (fiSettings == null ? "Unknown" : fiSettings.FullName), ex.Message));
                    break;
                }
            }
            
            return null;        // ** Not found or accessible **
        }

        /// <summary>
        /// Follows redirects recursively with no depth limit, so two files that redirect to each
        /// other never return. FileUri ends up pointing at the last file read.
        /// </summary>
        private XmlDocument LoadSettingsXML(string sURI, string sFileName, string sRootElementName, ref StringBuilder sbLog)
        {
            sbLog.AppendLine(String.Format("Checking file at {0}.", sURI));

            XmlDocument rtn = new XmlDocument();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Ignore makes DTDs get skipped rather than rejected, so files with a DOCTYPE still
            // load.
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader reader = XmlReader.Create(sURI, readerSettings))
            {
                rtn.Load(reader);
            }
            // Set before validation, so a rejected file still leaves FileUri pointing at it.
            FileUri = new Uri(sURI);

            if ((rtn.DocumentElement) != null)
            {
                if ((sRootElementName == null)
                    || (rtn.DocumentElement.Name == sRootElementName)
                    || (sRootElementName == String.Empty))
                {
                    // Check that first we don't have another redirect to another system settings file
                    XmlNode xnLocation = rtn.DocumentElement.SelectSingleNode("common/redirect | redirect");
                    if (xnLocation != null)
                    {
                        String sLoad = xnLocation.InnerText.Trim();

                        if (sLoad == string.Empty)
                        {
                            sbLog.AppendLine(String.Format("File found at {0}, was the correct file with an empty redirect ignoring.", sURI));
                            return null;  // That's not valid
                        }
                        else
                        {
                            // A full URI is used as the location itself; anything else is treated
                            // as a folder, and the same file name is looked up inside it.
                            if (sLoad.Contains("://"))
                            {
                                return LoadSettingsXML(sLoad, sFileName, sRootElementName, ref sbLog);
                            }
                            return LoadSettingsXML(Path.Combine(sLoad, sFileName), sFileName, sRootElementName, ref sbLog);
                        }
                    }
                    else
                    {
                        return rtn;
                    }
                }
            }
            sbLog.AppendLine(String.Format("File at {0} was in the incorrect format.", sURI));
            return null;
        }

        /// <summary>
        /// Reloads through the stored URI so redirects are followed again; a reload that fails
        /// keeps the previous document.
        /// </summary>
        private void CheckReload()
        {
            if (CheckFileChanged())
            {
                StringBuilder sb = new StringBuilder();
                XmlDocument Xml = LoadSettingsXML(FileUri.AbsoluteUri, Filename, RootElementName, ref sb);
                if (Xml != null)
                {
                    SettingsXML = Xml;
                }
            }
        }

        /// <summary>
        /// Check if the file located has changed since we last loaded it
        /// </summary>
        /// <returns>True if it has changed</returns>
        private Boolean CheckFileChanged()
        {
            // Returns false when not loaded, when the file is not on disk, or when the 60-second
            // window has not yet passed.
            if (Loaded)
            {
                // First potential exit, can't compare any files other then ones realted to disk
                if (FileUri.Scheme == "file")
                {
                    //next one limit access to the hard drive to once every 60 seconds
                    if (!_htLastFileChangedCheck.ContainsKey(FileUri.AbsolutePath) || (((DateTime)_htLastFileChangedCheck[FileUri.AbsolutePath]).AddSeconds(60) < DateTime.UtcNow)) //limit queries (to 60 seconds)
                    {
                        //Store last check time
                        _htLastFileChangedCheck[FileUri.AbsolutePath] = DateTime.UtcNow;
                        
                        String sURI = FileUri.LocalPath;
                        FileInfo fi = new FileInfo(sURI);
                        
                        // LastModifiedCheckUTC is set to the current time after each check, so any
                        // write made after that check counts as a change.
                        if (fi.LastWriteTimeUtc > LastModifiedCheckUTC)
                        {
                            StringBuilder sb = new StringBuilder();
                            XmlDocument Xml = LoadSettingsXML(sURI, Filename, RootElementName, ref sb);

                            if ((Xml != null) && (Xml.DocumentElement != null))
                            {
                                SettingsXML = Xml;
                                LastModifiedCheckUTC = fi.LastWriteTimeUtc;
                            }
                            // This overwrites the file's write time set just above, and the value
                            // is set whether or not the reload succeeded.
                            LastModifiedCheckUTC = DateTime.UtcNow;

                            return true;
                        }
                        else
                        {
                            //No change.
                            LastModifiedCheckUTC = DateTime.UtcNow;
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="SettingNames">List of names for the value being requested ie.
        /// GetSetting("messages","errors}</param>
        /// <returns>Value of the settingEG connectionstring</returns>
        public String GetSetting(params string[] SettingNames)
        {
            return GetSetting(false, SettingNames);
        }


        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="bDecrypt">Should the setting be decrypted before delivery</param>
        /// <param name="SettingNames">List of levels for the value being requested ie.
        /// GetSetting("messages","errors}</param>
        /// <returns>Value of the setting ie. connectionstring</returns>
        public String GetSetting(Boolean bDecrypt, params string[] SettingNames)
        {
            // A missing node gives null. Whether DecodeValue accepts null depends on Encryption.
            String rtn = GetValueFromXPath(ResolveIntoXPath(SettingNames));
            if (!bDecrypt) return rtn;

            return Encryption.DecodeValue(rtn);
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="sSettingXPath">List of levels for the value being requested ie.
        /// /settings/messages/errors</param>
        /// <returns>Value of the setting ie. connectionstring</returns>
        internal string GetValueFromXPath(string sSettingXPath)
        {
            CheckReload();

            XmlNode xmlSetting = GetNode(sSettingXPath, false);
            if (xmlSetting == null)
            {
                return null;
            }
            return xmlSetting.InnerText;
        }

        public String ResolveIntoXPath(params string[] SettingNames)
        {
            // A params call with no names gives an empty array, which is rejected here, before any
            // XPath is built.
            if (SettingNames.Length < 1) throw new ArgumentException("At least one Settings level must be passed");

            // Lower-cases each element name and compares it through translate(). Only ASCII
            // letters are folded, and names containing "@" are kept as written.
            if (!CaseSensitiveSettingNames)
            {
                // To have case insensitive XPath's we have to do this nasty little bit of magic to 
                // adjust the xpath manually

                string[] SettingNamesReplacements = new string[SettingNames.Length];
                for (int i = 0; i < SettingNames.Length; i++)
                {
                    string sName = SettingNames[i];

                    if (!String.IsNullOrEmpty(sName) && !sName.Contains("@")) // If it's not blank or an Attrib tag (starting with @)
                    {
                        // For example, "Errors" becomes
                        // *[translate(local-name(),'A…Z','a…z')='errors'].
                        SettingNamesReplacements[i] = "*[translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToLower() + "')='" + sName.ToLower() + "']";
                    }
                    else
                    {
                        SettingNamesReplacements[i] = sName;
                    }
                }
                SettingNames = SettingNamesReplacements;
            }
            // And turn that into a list
            string sSettingXPath = String.Join("/", SettingNames);
            // A blank name between two others, as in ("a","","b"), gives "a//b", a descendant
            // step. A leading blank gives "/a", an absolute path.
            sSettingXPath = sSettingXPath.Replace("///", "//");
            return sSettingXPath;
        }


        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="SettingNames">List of names for the value being requested ie.
        /// GetSetting("messages","errors}</param>
        public T GetSetting<T>(params string[] SettingNames)
        {
            return GetSetting<T>(false, SettingNames);
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="bDecrypt">Should the setting be decrypted before delivery</param>
        /// <param name="SettingNames">List of levels for the value being requested ie.
        /// GetSetting("messages","errors")</param>
        /// <returns>Cast return value</returns>
        public T GetSetting<T>(Boolean bDecrypt, params string[] SettingNames)
        {
            String sRaw = GetSetting(bDecrypt, SettingNames);

            // A missing setting passes null, which ChangeType returns as null. That throws for
            // value types such as int when the result is cast.
            return (T)Convert.ChangeType(sRaw, typeof(T));
        }


        /// <summary>
        /// Pass Through to get a list of nodes that are children of the requested node, useful if you don't want a single value back
        /// </summary>
        /// <param name="SettingNames">List of levels for the values being requested ie.
        /// GetSettingList("messages","errors", "notfound")</param>
        /// <returns>List of strings for these values</returns>
        public List<String> GetSettingList(params string[] SettingNames)
        {
            return GetSettingList(false, SettingNames);
        }

        /// <summary>
        /// Pass Through to get a list of nodes that are children of the requested node, useful if you don't want a single value back
        /// </summary>
        /// <param name="bDecrpt">Should the setting be decrypted before delivery</param>
        /// <param name="SettingNames">List of levels for the values being requested ie.
        /// GetSettingList("messages","errors", "notfound")</param>
        /// <returns>List of strings for these values</returns>
        public List<String> GetSettingList(bool bDecrpt, params string[] SettingNames)
        {
            CheckReload();

            string sSettingXPath = ResolveIntoXPath(SettingNames);

            XmlNode node = GetNode(sSettingXPath, false);

            if (node == null)
            {
                return null;
            }

            List<String> ret = new List<string>();

            // Only direct child elements are returned, so text and attributes of the node itself
            // are left out.
            foreach (XmlNode child in node.SelectNodes("*"))
            {
                ret.Add(bDecrpt ? Encryption.DecodeValue(child.InnerText) : child.InnerText);
            }

            return ret;
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="AttributeName">Attribute Name</param>
        /// <returns>Attribute value</returns>
        public String GetSettingAttribute(string AttributeName)
        {
            return GetSettingAttribute(AttributeName, false);
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="AttributeName">Name of the attrib</param>
        /// <param name="bDecrypt">Should the setting be decrypted before delivery</param>
        /// <returns>Value</returns>
        public String GetSettingAttribute(String AttributeName, Boolean bDecrypt)
        {
            CheckReload();

            // Reads only attributes of the root element. Throws if no document has loaded.
            XmlAttribute attr = SettingsXML.DocumentElement.Attributes[AttributeName];
            if (attr != null)
            {
                return bDecrypt ? Encryption.DecodeValue(attr.Value) : attr.Value;
            }
            return null;
        }


        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="sXPath">XPath of the node</param>
        /// <returns>Copy of the node</returns>
        public XmlNode GetNode(String sXPath)
        {
            return GetNode(sXPath, true);
        }

        /// <summary>
        /// General Get Wrapper
        /// </summary>
        /// <param name="sXPath">XPath of the node</param>
        /// <param name="bClone">Should a copy of the node be returned</param>
        /// <returns>Node</returns>
        private XmlNode GetNode(String sXPath, Boolean bClone)
        {
            CheckReload();

            XmlNode xn = SettingsXML.DocumentElement.SelectSingleNode(sXPath);
            if (xn != null)
            {
                // Clones by default so callers can edit the result without changing the cached
                // document.
                return bClone ? xn.CloneNode(true) : xn;
            }
            return xn;

        }

        internal void ApendLocationSearchHistory(string sMsg)
        {
            LoadHistory += sMsg;
        }

        /// <summary>
        /// Get the directory for this application by checking for the entry assembly, if this is
        /// a web application then the web specific means are used.
        /// </summary>
        /// <returns>Path to used for the application</returns>
        public static string CurrentDirectory()
        {
            // Always ends with a backslash, so callers can append a file name to the result
            // directly.
            String sPath = String.Empty;

            Assembly SubmittingAssembly = Assembly.GetEntryAssembly();

            // First the Entry Assembly, located on a webserver this should be the
            // location of the web dll
            if (SubmittingAssembly == null)
            {
                // No entry assembly means the code is running under a host such as IIS, so the
                // site's physical root is used instead.
                sPath = HostingEnvironment.ApplicationPhysicalPath;
            }
            else
            {
                sPath = Path.GetDirectoryName(SubmittingAssembly.Location);
            }

            // No?  Use the actual directory
            if (sPath == null) sPath = System.Environment.CurrentDirectory;


            String sDirChar = @"\"; // Directory Character Separator to use
            if (!sPath.EndsWith(sDirChar)) sPath += sDirChar;

            return sPath;
        }

        #endregion public methods
    }
}
