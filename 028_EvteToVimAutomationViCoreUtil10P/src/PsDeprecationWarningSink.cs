/*
 * Writes a deprecation warning through MessageHelper only when
 * SettingsManager.DisplayObsoleteWarnings is on and, if onlyIfCalledFromPs is set, the caller
 * check passes; the result tells whether it was written.
 */
using System.Runtime.CompilerServices;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
    public class PsDeprecationWarningSink
    {
        /// <summary>
        /// NoInlining keeps this method as its own stack frame instead of being folded into its
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendMessage(string warning, bool onlyIfCalledFromPs)
        {
            bool warningSent = false;

            if (SettingsManager.DisplayObsoleteWarnings)
            {
                if (!onlyIfCalledFromPs || MessageHelper.VerifyCallerIsPowerShell(10))
                {
                    MessageHelper.WriteWarning(warning);
                    warningSent = true;
                }
            }

            return warningSent;
        }
    }
}
