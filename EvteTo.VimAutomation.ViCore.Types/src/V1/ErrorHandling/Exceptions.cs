/*
 * Exception types for a refused server certificate, denied file access and server-reported faults.
 * Each forwards its constructor arguments to a base class and keeps any extra values in
 * getter-only properties that are set once at construction. InvalidCertificateException builds on
 * ViError and UnauthorizedAccessException on VimException. The rest form a MethodFault hierarchy
 * in which NotFound and ManagedObjectNotFound pass every argument through to InvalidArgument, so a
 * catch for InvalidArgument also receives them.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling
{
   /// <summary>
   /// A server certificate was refused; carries the host and the certificate's thumbprint.
   /// </summary>
   public class InvalidCertificateException : ViError
   {
      /// <summary>
      /// Severity is fixed at VimExceptionSeverity.Error. Every parameter after message defaults to
      /// null, so a call with only id, category and text leaves Host and CertificateThumbprint
      /// null.
      /// </summary>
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
      /// <summary>
      /// All seven parameters are required, and the last base argument is passed as null. Inside
      /// this namespace the simple name binds to this class, because the enclosing namespace is
      /// searched before using directives. A file that imports both System and this namespace gets
      /// an ambiguity error unless it qualifies the name.
      /// </summary>
      public UnauthorizedAccessException(string errorId, ErrorCategory errorCategory, string message, string path,
         object targetObject, Exception innerException, string recommendedAction)
         : base(errorId, errorCategory, message, targetObject, innerException, recommendedAction, null)
      {
         Path = path;
      }

      public string Path { get; }
   }

   /// <summary>
   /// A value the caller gave is not valid; ParameterName names the parameter it came through.
   /// The first eight constructor parameters are MethodFault's standard list.
   /// </summary>
   public class InvalidArgument : MethodFault
   {
      /// <summary>
      /// Passes the leading eight arguments to MethodFault and keeps the last three as given. Each
      /// of the three defaults to null, so a call naming only parameterName leaves VsphereFault and
      /// ErrorMessageExtended null. VsphereFault is typed object and needs a type test before use.
      /// </summary>
      public InvalidArgument(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null,
         object vsphereFault = null, string errorMessageExtended = null, string parameterName = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection)
      {
         VsphereFault = vsphereFault;
         ErrorMessageExtended = errorMessageExtended;
         ParameterName = parameterName;
      }

      public object VsphereFault { get; }

      public string ErrorMessageExtended { get; }

      public string ParameterName { get; }
   }

   /// <summary>
   /// Adds no members; all eleven arguments reach InvalidArgument in the same order, so the extra
   /// values still come back through its properties.
   /// </summary>
   public class NotFound : InvalidArgument
   {
      public NotFound(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null,
         object vsphereFault = null, string errorMessageExtended = null, string parameterName = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection,
            vsphereFault, errorMessageExtended, parameterName)
      {
      }
   }

   /// <summary>
   /// A server object that was asked for by id does not exist (any longer).
   /// </summary>
   public class ManagedObjectNotFound : NotFound
   {
      /// <summary>
      /// Forwards everything to NotFound, so a catch for NotFound or InvalidArgument also takes
      /// this type. A catch for this type must come before those, because C# rejects a derived
      /// catch placed after its base.
      /// </summary>
      public ManagedObjectNotFound(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null,
         object vsphereFault = null, string errorMessageExtended = null, string parameterName = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection,
            vsphereFault, errorMessageExtended, parameterName)
      {
      }
   }

   /// <summary>
   /// Like InvalidDeviceOperation and NotSupported below, it takes only MethodFault's eight
   /// arguments and so cannot carry VsphereFault or ParameterName.
   /// </summary>
   public class AlreadyExists : MethodFault
   {
      public AlreadyExists(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection)
      {
      }
   }

   public class InvalidDeviceOperation : MethodFault
   {
      public InvalidDeviceOperation(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection)
      {
      }
   }

   public class NotSupported : MethodFault
   {
      public NotSupported(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject = null, Exception innerException = null, string errorDetails = null, string serverConnection = null)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection)
      {
      }
   }

   /// <summary>
   /// The datastore is mounted read-only on the host that should write to it.
   /// </summary>
   public class DatastoreNotWritableOnHost : MethodFault
   {
      /// <summary>
      /// No parameter has a default here, so callers pass all eight, nulls included.
      /// </summary>
      public DatastoreNotWritableOnHost(string errorId, ErrorCategory category, string errorMessage, VimExceptionSeverity severity,
         object failedObject, Exception innerException, string errorDetails, string serverConnection)
         : base(errorId, category, errorMessage, severity, failedObject, innerException, errorDetails, serverConnection)
      {
      }
   }
}
