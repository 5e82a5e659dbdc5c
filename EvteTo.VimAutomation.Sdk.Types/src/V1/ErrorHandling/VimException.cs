/*
 * Defines the exception type the SDK raises and the two enums that classify it. ErrorCategory
 * keeps the PowerShell error category names and values and adds aliases, each equal to one of
 * those base values. VimExceptionSeverity does the same for severity, with most of its aliases
 * equal to Critical. VimException stores an error id, category, severity, target object,
 * recommended action and connection id beside the message and inner exception. ViError and
 * MethodFault pass every argument straight through to it. ViServerConnectionException has no
 * severity parameter and so starts as Error.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException
{
   /// <summary>
   /// Same names and values as System.Management.Automation.ErrorCategory, so one casts to the other.
   /// </summary>
   public enum ErrorCategory
   {
      /// <summary>
      /// The base values take 0, 1, 2 and so on in declaration order, so NotSpecified is 0 and
      /// OpenError is 1. A cast to the PowerShell enum depends on this order staying as it is.
      /// </summary>
      NotSpecified, OpenError, CloseError, DeviceError, DeadlockDetected, InvalidArgument, InvalidData,
      InvalidOperation, InvalidResult, InvalidType, MetadataError, NotImplemented, NotInstalled, ObjectNotFound,
      OperationStopped, OperationTimeout, SyntaxError, ParserError, PermissionDenied, ResourceBusy,
      ResourceExists, ResourceUnavailable, ReadError, WriteError, FromStdErr, SecurityError, ProtocolError,
      ConnectionError, AuthenticationError, LimitsExceeded, QuotaExceeded, NotEnabled,

      // Other names the callers use for the same categories.
      NotFound = ObjectNotFound, ClientError = InvalidOperation, NotSupported = NotImplemented,
      /// <summary>
      /// An alias adds a name but no new value: (int)Fault equals (int)InvalidResult, and the two
      /// compare equal. ToString on such a value may print any of the names that share it.
      /// </summary>
      BackendError = InvalidResult, Fault = InvalidResult, ServerError = InvalidResult,
      ServerOperationFailed = InvalidResult, ExternalError = InvalidResult, InternalError = NotSpecified,
      Internal = NotSpecified, LocalizedUserFriendly = NotSpecified, InvalidValue = InvalidArgument,
      WrongArguments = InvalidArgument, ArgumentOutOfRange = InvalidArgument, ResourceInUse = ResourceBusy,
      ResourceConflict = ResourceBusy, Resource = ResourceUnavailable, NotConnected = ConnectionError,
      NotAuthenticated = AuthenticationError, UserAuthentication = AuthenticationError,
      ExternalAuthentication = AuthenticationError
   }

   /// <summary>
   /// Critical is 0 and Warning is set to 2, so no name has the value 1. Information, Advisory and
   /// Debug follow as 3, 4 and 5.
   /// </summary>
   public enum VimExceptionSeverity
   {
      Critical = 0,
      Warning = 2,
      Information,
      Advisory,
      Debug,

      // Other names the callers use: an error to report is Critical, the only one written as an error.
      Error = Critical, CRITICAL = Critical, Terminating = Critical, NonTerminating = Critical, Fatal = Critical,
      Halt = Critical, Severe = Critical, Major = Critical, Minor = Critical, ExtraMedium = Critical,
      Recoverable = Critical, RecoverableError = Critical, ImpossibleToRecover = Critical,
      NonRecoverable = Critical, NonRecoverableError = Critical, NotRecoverable = Critical,
      Unrecoverable = Critical, SystemError = Critical, FullError = Critical, CommandError = Critical,
      /// <summary>
      /// None equals Information (3), not 0, so default(VimExceptionSeverity) is Critical rather
      /// than None.
      /// </summary>
      UserInterventionRequired = Critical, WarningBlocking = Warning, Informational = Information,
      None = Information
   }

   /// <summary>
   /// Carries error-record fields beside the message. Each of them is read-only except Severity.
   /// </summary>
   public class VimException : ApplicationException
   {
      /// <summary>
      /// The severity default Error is Critical (0). The message and innerException go to
      /// ApplicationException.
      /// </summary>
      public VimException(string errorId, ErrorCategory errorCategory, string message,
         VimExceptionSeverity severity = VimExceptionSeverity.Error, object targetObject = null,
         Exception innerException = null, string recommendedAction = null, string connectionId = null)
         : base(message, innerException)
      {
         ErrorId = errorId;
         ErrorCategory = errorCategory;
         Severity = severity;
         TargetObject = targetObject;
         RecommendedAction = recommendedAction;
         ConnectionId = connectionId;
      }

      /// <summary>
      /// Chains to the first constructor with Error, so it gives the same result as calling that
      /// constructor without a severity.
      /// </summary>
      public VimException(string errorId, ErrorCategory errorCategory, string message, object targetObject,
         Exception innerException, string recommendedAction, string connectionId)
         : this(errorId, errorCategory, message, VimExceptionSeverity.Error, targetObject, innerException, recommendedAction, connectionId)
      {
      }

      public string ErrorId { get; }

      public ErrorCategory ErrorCategory { get; }

      /// <summary>
      /// The only settable property, so code that holds the exception can change its severity after
      /// construction.
      /// </summary>
      public VimExceptionSeverity Severity { get; set; }

      public object TargetObject { get; }

      public string RecommendedAction { get; }

      public string ConnectionId { get; }
   }

   /// <summary>
   /// An error reported by or about a server.
   /// </summary>
   public class ViError : VimException
   {
      public ViError(string errorId, ErrorCategory errorCategory, string message,
         VimExceptionSeverity severity = VimExceptionSeverity.Error, object targetObject = null,
         Exception innerException = null, string recommendedAction = null, string connectionId = null)
         : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }

   public class MethodFault : ViError
   {
      public MethodFault(string errorId, ErrorCategory errorCategory, string message, VimExceptionSeverity severity,
         object targetObject, Exception innerException, string recommendedAction, string connectionId)
         : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }

   /// <summary>
   /// Uses the seven-argument overload, so Severity starts as Error unless it is set later.
   /// </summary>
   public class ViServerConnectionException : VimException
   {
      public ViServerConnectionException(string errorId, ErrorCategory errorCategory, string message,
         object targetObject = null, Exception innerException = null, string recommendedAction = null, string connectionId = null)
         : base(errorId, errorCategory, message, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }
}
