using System;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling
{
   /// <summary>
   /// A server certificate was refused; carries the host and the certificate's thumbprint.
   /// </summary>
   public class InvalidCertificateException : ViError
   {
      public InvalidCertificateException(string errorId, ErrorCategory errorCategory, string message,
         object targetObject = null, Exception innerException = null, string recommendedAction = null,
         string connectionId = null, string host = null, string certificateThumbprint = null)
         : base(errorId, errorCategory, message, VimExceptionSeverity.Error, targetObject, innerException, recommendedAction, connectionId)
      {
         Host = host;
         CertificateThumbprint = certificateThumbprint;
      }

      public string Host { get; }

      public string CertificateThumbprint { get; }
   }

   /// <summary>
   /// Access to a file or folder was denied; Path names it.
   /// </summary>
   public class UnauthorizedAccessException : VimException
   {
      public UnauthorizedAccessException(string errorId, ErrorCategory errorCategory, string message, string path,
         object targetObject, Exception innerException, string recommendedAction)
         : base(errorId, errorCategory, message, targetObject, innerException, recommendedAction, null)
      {
         Path = path;
      }

      public string Path { get; }
   }
}
