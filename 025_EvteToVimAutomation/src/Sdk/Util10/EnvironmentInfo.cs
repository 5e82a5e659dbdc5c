/*
 * Reports which operating system the process runs on as an OSPlatformID value, using
 * RuntimeInformation, and passes through the runtime's own OS description text.
 */
using System.Runtime.InteropServices;

namespace EvteTo.VimAutomation.Sdk.Util10
{
    public static class EnvironmentInfo
    {
        public static OSPlatformID OSPlatformID
        {
            get
            {
                // Checks run in order OSX, Windows, Linux; any other platform falls through to
                // Unknown.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    return OSPlatformID.OSX;

                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return OSPlatformID.Windows;

                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    return OSPlatformID.Linux;

                return OSPlatformID.Unknown;
            }
        }

        public static string OSDescription { get => RuntimeInformation.OSDescription; }
    }
}
