using System;
using System.Security.Principal;
using System.Threading;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.Common
{
    /// <summary>
    /// Utility class with helper security related functions.
    /// </summary>
    public static class SecurityHelper
    {
        /// <summary>
        /// Gets a bool value which indicates whether the user is administrator or not.
        /// </summary>
        [Obsolete("The use of this method is not recomended as it uses windows specific apis.")]
        public static bool IsCurrentUserAdministrator()
        {
            // The cast on the next line needs a WindowsPrincipal; this policy makes the domain
            // supply one when the thread principal has not been set yet.
            Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            // The role check uses the process token, so without elevation under UAC an
            // administrator account can report false.
            return ((WindowsPrincipal)Thread.CurrentPrincipal).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
