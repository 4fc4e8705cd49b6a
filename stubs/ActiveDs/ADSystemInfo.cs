// Stand-in for the Active DS COM interop (Interop.ActiveDs): only the members the library calls.
// The machine's directory-services site comes from the AD_SITE_NAME environment variable; where it
// is unset, SiteName throws COMException, as the real one does on a machine outside a domain.
namespace ActiveDs
{
    using System;
    using System.Runtime.InteropServices;

    public interface ADSystemInfo
    {
        string SiteName { get; }
    }

    public class ADSystemInfoClass : ADSystemInfo
    {
        public string SiteName
        {
            get
            {
                string sSite = Environment.GetEnvironmentVariable("AD_SITE_NAME");
                if (String.IsNullOrEmpty(sSite)) throw new COMException("The machine is not in a directory-services site.");
                return sSite;
            }
        }
    }
}
