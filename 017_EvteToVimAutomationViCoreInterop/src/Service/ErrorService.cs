/*
 * Declares conversions of server exceptions and method faults into ViError values. The overloads
 * differ in what the caller supplies: an error id only, an error id with an ErrorCategory, or, for
 * a method fault, also a message, a target, a recommended action and an inner exception.
 */
using System;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public interface ErrorService
   {
      EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError
            ConvertRawServerException(string errorId, Exception ex);

      EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError ConvertRawServerException(
         string errorId, EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory errorCategory, Exception ex);

      /// <summary>
      /// Takes the exception before the error id, the reverse of the order used by
      /// ConvertRawServerException.
      /// </summary>
      EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError
      ConvertInternalVim50FaultException(Exception faultException, string errorId);


      EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError
            ConvertMethodFault(object methodFault, string errorId,
            EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory errorCategory, string message,
                               object targetObject, string recommendedAction, Exception innerException);
   }
}
