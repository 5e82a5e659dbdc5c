/*
 * Wraps a VimException as the inner exception of an ApplicationException whose message is the
 * Sdk_UnexpectedException resource string.
 */
using EvteTo.VimAutomation.Sdk.Interop.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling
{
    public class UnhandledVimException : System.ApplicationException
    {
        public UnhandledVimException(VimException ex)
            : base(Strings.Sdk_UnexpectedException, ex)
        {
        }
    }
}
