/*
 * Marks an API failure as not found, fixing its status code at HTTP 404 so callers can catch it by
 * type.
 */
using System.Net;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Errors
{
    internal class NotFoundApiException : VmcRestApiException
    {
        public NotFoundApiException(string message, VmcError apiError)
            : base(message, (int)HttpStatusCode.NotFound, apiError)
        {
        }
    }
}
