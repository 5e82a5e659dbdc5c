/*
 * Read-write description of a user session: names, login and last-active times, locale settings
 * and two key strings.
 */
using System;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public interface UserSession
    {
        string FullName { get; set; }

        string Key { get; set; }

        DateTime LastActiveTime { get; set; }

        string Locale { get; set; }

        DateTime LoginTime { get; set; }

        string MessageLocale { get; set; }

        string UserName { get; set; }

        string SoapSessionKey { get; set; }
    }
}
