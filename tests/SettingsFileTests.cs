/*
 * Checks how SettingsFile finds, loads and reads an XML settings file: searching parent folders
 * and the current directory, root-element checks, redirects, installation variants,
 * case-insensitive reads and reloading after a change. Each test writes its files into a fresh
 * folder from TestFolder, builds a SettingsFile from a path and asserts on Loaded, LoadHistory or
 * the values returned. The reload test sits in a separate class and waits more than a minute for
 * the file-check window to pass.
 */
namespace Bratevik.Resources.Settings.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Xml;
    using Xunit;

    public class SettingsFileTests
    {
        /// <summary>
        /// Shared fixture: a version attribute on the root, three generic values with the secret
        /// filled in by String.Format, and a list with two children.
        /// </summary>
        private const string SettingsXml =
            "<settings version=\"3\"><generic><name>Demo</name><count>7</count><secret>{0}</secret></generic>" +
            "<list><a>1</a><b>2</b></list></settings>";

        /// <summary>
        /// A minimal file that passes the "settings" root check, with a distinguishing name so each
        /// test can tell which file was loaded.
        /// </summary>
        private static string Settings(string sName)
        {
            return "<settings><generic><name>" + sName + "</name></generic></settings>";
        }

        [Fact]
        public void RootedNameIsFoundInAParentFolder()
        {
            string sPath = TestFolder.Create("App.xml", Settings("parent"));

            // The bin and debug folders don't exist; the file is found two levels up at the folder
            // root, and LoadHistory records that path.
            SettingsFile settings = new SettingsFile(Path.Combine(sPath, "bin", "debug", "App.xml"), "settings");

            Assert.True(settings.Loaded);
            Assert.Equal("parent", settings.GetSetting("generic", "name"));
            Assert.Contains(Path.Combine(sPath, "App.xml"), settings.LoadHistory);
        }

        [Fact]
        public void MissingFileWrongRootAndEmptyRedirectAreNotLoaded()
        {
            string sPath = TestFolder.Create(
                "Other.xml", "<other><name>x</name></other>",
                "Empty.xml", "<settings><common><redirect> </redirect></common></settings>");

            SettingsFile missing = new SettingsFile(Path.Combine(sPath, "Missing_" + Guid.NewGuid().ToString("N") + ".xml"));
            Assert.False(missing.Loaded);
            // These tests match fragments of LoadHistory messages, so changing that wording breaks
            // them.
            Assert.Contains("Searching for Missing_", missing.LoadHistory);

            SettingsFile wrongRoot = new SettingsFile(Path.Combine(sPath, "Other.xml"), "settings");
            Assert.False(wrongRoot.Loaded);
            Assert.Contains("incorrect format", wrongRoot.LoadHistory);
            // An empty root name turns the root check off, so the same file then loads.
            Assert.True(new SettingsFile(Path.Combine(sPath, "Other.xml"), "").Loaded);

            SettingsFile emptyRedirect = new SettingsFile(Path.Combine(sPath, "Empty.xml"));
            Assert.False(emptyRedirect.Loaded);
            // A redirect holding only whitespace counts as empty and stops the load rather than
            // falling back to this file.
            Assert.Contains("empty redirect", emptyRedirect.LoadHistory);
        }

        [Fact]
        public void RedirectMovesTheLoadToAnotherFolderOrUri()
        {
            string sTarget = TestFolder.Create("App.xml", Settings("target"), "Other.xml", Settings("uri"));
            // A redirect may sit under common or directly under the root, and may name a folder,
            // where the same file name is loaded, or a file URI.
            string sPath = TestFolder.Create(
                "App.xml", "<settings><common><redirect>" + sTarget + "</redirect></common></settings>",
                "Uri.xml", "<settings><redirect>" + new Uri(Path.Combine(sTarget, "Other.xml")).AbsoluteUri + "</redirect></settings>");

            Assert.Equal("target", new SettingsFile(Path.Combine(sPath, "App.xml"), "settings").GetSetting("generic", "name"));
            Assert.Equal("uri", new SettingsFile(Path.Combine(sPath, "Uri.xml"), "settings").GetSetting("generic", "name"));
        }

        [Fact]
        public void InstallationVariantIsChosenByUseInstallationOrTheCodePassed()
        {
            string sPath = TestFolder.Create(
                "App.xml", "<settings><common><useinstallation>ABC</useinstallation></common><generic><name>pointer</name></generic></settings>",
                "App_ABC.xml", Settings("abc"),
                "App_XYZ.xml", Settings("xyz"));

            // With no code passed, useinstallation ABC selects App_ABC.xml. A passed code
            // overrides it, and a code with no matching file keeps the file itself.
            Assert.Equal("abc", new SettingsFile(Path.Combine(sPath, "App.xml")).GetSetting("generic", "name"));
            Assert.Equal("xyz", new SettingsFile(Path.Combine(sPath, "App.xml"), "settings", "XYZ").GetSetting("generic", "name"));
            Assert.Equal("pointer", new SettingsFile(Path.Combine(sPath, "App.xml"), "settings", "NOPE").GetSetting("generic", "name"));
        }

        [Fact]
        public void BareNameIsSearchedFromCurrentDirectory()
        {
            string sFolder = "settings-test-" + Guid.NewGuid().ToString("N");
            // Files are written beneath the current directory and its parent, so each is found by
            // the bare relative name; the finally block removes both folders.
            string sParent = Path.Combine(SettingsFile.CurrentDirectory(), "..");
            TestFolder.Write(SettingsFile.CurrentDirectory(), Path.Combine(sFolder, "App.xml"), Settings("bare"));
            TestFolder.Write(sParent, Path.Combine(sFolder, "Parent.xml"), Settings("parent"));
            try
            {
                Assert.Equal("bare", new SettingsFile(Path.Combine(sFolder, "App.xml")).GetSetting("generic", "name"));
                Assert.Equal("parent", new SettingsFile(Path.Combine(sFolder, "Parent.xml")).GetSetting("generic", "name"));
            }
            finally
            {
                Directory.Delete(Path.Combine(SettingsFile.CurrentDirectory(), sFolder), true);
                Directory.Delete(Path.Combine(sParent, sFolder), true);
            }
        }

        [Fact]
        public void SettingsAreReadByName()
        {
            string sPath = TestFolder.Create("App.xml", String.Format(SettingsXml, Encryption.EncodeValue("hidden")));
            SettingsFile settings = new SettingsFile(Path.Combine(sPath, "App.xml"), "settings");

            Assert.Equal("Demo", settings.GetSetting("generic", "name"));
            // Element names match in any case. A leading true decodes a value written by
            // EncodeValue, and the generic overload converts the text, here to 7.
            Assert.Equal("Demo", settings.GetSetting("Generic", "NAME"));
            Assert.Equal("hidden", settings.GetSetting(true, "generic", "secret"));
            Assert.Equal(7, settings.GetSetting<int>("generic", "count"));
            // The inner texts of the list element's children come back in document order.
            Assert.Equal(new List<string> { "1", "2" }, settings.GetSettingList("list"));
            Assert.Equal("3", settings.GetSettingAttribute("version"));
            Assert.Equal("Demo", settings.GetNode("generic/name").InnerText);
        }

        [Fact]
        public void MissingSettingIsNullAndNodeIsACopy()
        {
            string sPath = TestFolder.Create("App.xml", String.Format(SettingsXml, ""));
            SettingsFile settings = new SettingsFile(Path.Combine(sPath, "App.xml"), "settings");

            Assert.Null(settings.GetSetting("generic", "missing"));
            Assert.Null(settings.GetSetting(true, "generic", "missing"));
            Assert.Null(settings.GetSettingList("missing"));
            Assert.Null(settings.GetSettingAttribute("missing"));

            // GetNode returns a copy, so editing it leaves the loaded document unchanged.
            XmlNode node = settings.GetNode("generic/name");
            node.InnerText = "changed";
            Assert.Equal("Demo", settings.GetSetting("generic", "name"));
        }

        [Fact]
        public void BlankNameMatchesAtAnyDepthAndNoNameThrows()
        {
            string sPath = TestFolder.Create("App.xml", String.Format(SettingsXml, ""));
            SettingsFile settings = new SettingsFile(Path.Combine(sPath, "App.xml"), "settings");

            const string sName = "*[translate(local-name(),'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='";
            // Each name becomes a lower-cased local-name test, so matching ignores case; a blank
            // name between two others turns that step into // and matches at any depth.
            Assert.Equal(sName + "generic']//" + sName + "name']", settings.ResolveIntoXPath("Generic", "", "name"));
            Assert.Equal("Demo", settings.GetSetting("", "", "name"));
            // With no names there is no path to build, and an ArgumentException is thrown.
            Assert.Throws<ArgumentException>(() => settings.ResolveIntoXPath());
        }
    }

    public class SettingsFileReloadTests
    {
        [Fact]
        public void ChangedFileIsReadAfterTheCheckWindow()
        {
            string sPath = TestFolder.Create("App.xml", "<settings><name>first</name></settings>");
            SettingsFile settings = new SettingsFile(Path.Combine(sPath, "App.xml"), "settings");
            Assert.Equal("first", settings.GetSetting("name"));

            TestFolder.Write(sPath, "App.xml", "<settings><name>second</name></settings>");
            // A change made within the check window is not seen yet; the test waits 61 seconds to
            // get past the window before expecting the new value.
            Assert.Equal("first", settings.GetSetting("name"));

            Thread.Sleep(TimeSpan.FromSeconds(61));
            Assert.Equal("second", settings.GetSetting("name"));
        }
    }
}
