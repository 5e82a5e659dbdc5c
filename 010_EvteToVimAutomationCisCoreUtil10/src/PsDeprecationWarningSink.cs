/*
 * Writes a deprecation warning only when settings enable obsolete warnings, and returns true only
 * if the warning was written.
 */
using System.Runtime.CompilerServices;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   public class PsDeprecationWarningSink
   {
      /// <summary>
      /// NoInlining keeps this method as its own frame on the call stack.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool SendMessage(string warning, bool onlyIfCalledFromPs)
      {
         var result = false;
         if (SettingsManager.DisplayObsoleteWarnings)
         {
            MessageHelper.WriteWarning(warning);
            result = true;
         }

         return result;
      }
   }
}
