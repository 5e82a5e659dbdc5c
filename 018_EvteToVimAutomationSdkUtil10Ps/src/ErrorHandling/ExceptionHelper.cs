using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ErrorHandling
{
   public class ExceptionHelper : Util10.ErrorHandling.ExceptionHelper
   {
      #region Public static methods

      /// <summary>
      /// Converts a vim exception to error record.
      /// </summary>
      /// <param name="vimException">The vim exception to be converted.</param>
      /// <returns>The error record version of the vim exception.</returns>
      public static ErrorRecord VimExceptionToErrorRecord(VimException vimException)
      {
         // The exception's own id, category and target are reused so the record reports what the
         // exception carries.
         return new ErrorRecord(
            vimException,
            vimException.ErrorId,
            (System.Management.Automation.ErrorCategory)vimException.ErrorCategory,
            vimException.TargetObject);
      }

      #endregion
   }
}
