/*
 * Turns a failed API call into an exception that carries the numeric HTTP status and any parsed
 * error body, and can wrap itself for the SDK's error reporting. Create picks the type by status,
 * and ToVimException builds the SDK exception from the result.
 */
using System;
using System.Net;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Errors
{
    internal class VmcRestApiException : Exception
    {
        public VmcError ApiError { get; }

        public int StatusCode { get; }

        /// <summary>
        /// Protected, so code outside the class hierarchy builds instances through Create.
        /// </summary>
        protected VmcRestApiException(string message, int statusCode, VmcError apiError)
            : base(message)
        {
            StatusCode = statusCode;
            ApiError = apiError;
        }

        public static VmcRestApiException Create(HttpStatusCode statusCode, VmcError apiError)
        {
            // With a null body or null Message the text falls back to the enum name, e.g. status
            // 500 gives "HTTP Error InternalServerError".
            var message = apiError?.Message ?? $"HTTP Error {statusCode}";
            if (statusCode == HttpStatusCode.NotFound)
            {
                return new NotFoundApiException(message, apiError);
            }
            return new VmcRestApiException(message, (int)statusCode, apiError);
        }

        public VimException ToVimException(string errorId, string connectionId, ErrorCategory errorCategory = ErrorCategory.NotSpecified)
        {
            // Passes this exception along with the connection id, so the VimException keeps the
            // original status code and error body reachable.
            return new VimException(errorId, errorCategory, Message, VimExceptionSeverity.Error, null, this, null, connectionId);
        }
    }
}
