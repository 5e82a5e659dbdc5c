using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Common.Util10.Action
{
   /// <summary>
   /// Contract for reporting an error.
   /// </summary>
   public interface IReportNonTerminatingError
   {
      /// <summary>
      /// Reports a non-terminating error.
      /// </summary>
      /// <param name="exception">VimException.</param>
      void ReportNonTerminatingError(VimException exception);
   }
}
