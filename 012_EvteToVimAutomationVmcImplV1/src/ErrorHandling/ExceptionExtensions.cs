/*
 * Turns any exception into a halting CisException, taking the message from the root cause when the
 * exception is an AggregateException.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Cis.Core.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling
{
    public static class ExceptionExtensions
    {
        public static CisException ToCisException(this Exception apiException, string errorId = "Not_Specified")
        {
            var message = string.Empty;

            switch (apiException)
            {
                // GetBaseException walks down to the innermost cause, so a wrapped task failure
                // reports the real error text rather than the wrapper's message.
                case AggregateException aggregateException:
                    message = aggregateException.GetBaseException().Message;
                    break;

                // A null apiException matches no pattern, lands here and throws on Message.
                default:
                    message = apiException.Message;
                    break;
            }

            // The original exception, not its base, is kept as the inner exception so the whole
            // chain stays available.
            return new CisException(errorId, VimException.ErrorCategory.NotSpecified, message, VimException.VimExceptionSeverity.Halt,
                innerException: apiException);
        }
    }
}
