/*
 * Holds the error body a failed API call returns; VmcRestApiException.Create takes its Message as
 * the exception text when present.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Errors
{
    internal class VmcError
    {
        public int StatusCode { get; set; }

        public int ErrorCode { get; set; }

        public string Error { get; set; }

        public DateTime Timestamp { get; set; }

        public string Path { get; set; }

        public string Message { get; set; }
    }
}
