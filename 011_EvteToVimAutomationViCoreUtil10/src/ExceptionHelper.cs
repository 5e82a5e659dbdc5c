using System;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Util10.Resources;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   /// <summary>
    /// Helper class for creating exceptions.
    /// </summary>
    public class ExceptionHelper : EvteTo.VimAutomation.Sdk.Util10.ErrorHandling.ExceptionHelper
    {
        /// <summary>
        /// A factory method which creates a VimAutomation InvalidArgument exception with specified id and parameter name.
        /// If the caller is an assembly for which resources are registered (see ResourceService),
        /// the error message is initialized according to <paramref name="errorId"/> and <paramref name="formatParams"/>.
        /// Otherwise the error message states that it cannot be loaded and contains the error id.
        /// </summary>
        /// <param name="errorId">
        /// The error ID should be unique to the type of error and the resource exceptions id should be of the format <Module Name>_<Category>_<Sub-category>_<error-description>.
        /// This is used to extract the error message from the resources files.
        /// </param>
        /// <param name="parameterName">Name of the invalid parameter.</param>
        /// <param name="formatParams">Arguments to be formatted in the error message.</param>
        /// <returns>VimAutomation InvalidArgument exception with specified id and parameter name.</returns>
        public new static InvalidArgument NewInvalidArgument(string errorId, string parameterName, params string[] formatParams)
        {
            string errorMessage, errorDetail;
            // Frame 2 of the stack trace is the caller of this method, so this lookup must stay a
            // direct call from the public factory; adding a wrapper in between would look up the
            // wrong assembly.
            var resourceService = TryGetCallerResourceService();
            if (resourceService != null)
            {
                GetErrorTextDetail(errorId, out errorMessage, out errorDetail, resourceService, formatParams);
            }
            else
            {
                // When the caller has no registered resources, the message falls back to a fixed
                // English text that still carries the id, so the error can be traced.
                errorMessage = "An error occurred but the error message cannot be loaded. The error Id is " + errorId;
                errorDetail = null;
            }

            return new InvalidArgument(
                errorId: errorId,
                category: Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                errorMessage: errorMessage,
                severity: Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                failedObject: null,
                innerException: null,
                errorDetails: errorDetail,
                serverConnection: null,
                vsphereFault: null,
                errorMessageExtended: null,
                parameterName: parameterName);
        }

        /// <summary>
        /// A factory method which creates a VimAutomation InvalidArgument exception with specified id and parameter name.
        /// If the caller is an assembly for which resources are registered (see ResourceService),
        /// the error message is initialized according to <paramref name="errorId"/> and <paramref name="formatParams"/>.
        /// Otherwise the error message states that it cannot be loaded and contains the error id.
        /// </summary>
        /// <param name="errorId">
        /// The error ID should be unique to the type of error and the resource exceptions id should be of the format <Module Name>_<Category>_<Sub-category>_<error-description>.
        /// This is used to extract the error message from the resources files.
        /// </param>
        /// <param name="parameterName">Name of the invalid parameter.</param>
        /// <param name="innerException">Inner exception.</param>
        /// <param name="formatParams">Arguments to be formatted in the error message.</param>
        /// <returns>VimAutomation InvalidArgument exception with specified id and parameter name.</returns>
        public new static InvalidArgument NewInvalidArgument(string errorId, string parameterName, Exception innerException, params string[] formatParams)
        {
            string errorMessage, errorDetail;
            // Same lookup as the overload above; frame 2 must again be this method's caller.
            var resourceService = TryGetCallerResourceService();
            if (resourceService != null)
            {
                GetErrorTextDetail(errorId, out errorMessage, out errorDetail, resourceService, formatParams);
            }
            else
            {
                errorMessage = "An error occurred but the error message cannot be loaded. The error Id is " + errorId;
                errorDetail = null;
            }

            return new InvalidArgument(
                errorId: errorId,
                category: Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                errorMessage: errorMessage,
                severity: Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                failedObject: null,
                innerException: innerException,
                errorDetails: errorDetail,
                serverConnection: null,
                vsphereFault: null,
                errorMessageExtended: null,
                parameterName: parameterName);
        }

        /// <summary>
        /// Creates a new ManagedObjectNotFound exception with description and id format strings.
        /// </summary>
        /// <param name="errorId">
        /// The error identifier.
        /// </param>
        /// <param name="objectId">
        /// The object which could not be found.
        /// </param>
        /// <param name="server">
        /// The server name on which object with the path was not found.
        /// </param>
        /// <param name="objectTypeName">
        /// The object type name.
        /// </param>
        /// <param name="innerException">
        /// The inner exception.
        /// </param>
        /// <returns>
        /// The new object.
        /// </returns>
        public static ManagedObjectNotFound NewManagedObjectNotFound(string errorId, string objectId, string server, string objectTypeName = "Object", Exception innerException = null)
        {
            // The resource format takes the type name as {0}, the id as {1} and the server as {2},
            // so the argument order must match the string.
            var message = string.Format(Strings.ViCore_Util10_ExceptionHelper_ManagedObjectNotFound, objectTypeName, objectId, server);

            // "Id" is passed as the parameter name, marking the object id as the value that
            // failed.
            return
                new ManagedObjectNotFound(
                    errorId,
                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound,
                    message,
                    Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                    null,
                    innerException,
                    null,
                    null,
                    null,
                    null,
                    "Id");
        }

        /// <summary>
        /// Creates a new NotFound exception with description and id format strings.
        /// </summary>
        /// <param name="errorId">
        /// The error identifier.
        /// </param>
        /// <param name="objectId">
        /// The object which could not be found.
        /// </param>
        /// <param name="objectTypeName">
        /// The object type name.
        /// </param>
        /// <param name="innerException">
        /// The inner exception.
        /// </param>
        /// <returns>
        /// The new object.
        /// </returns>
        public static NotFound NewNotFound(string errorId, string objectId, string objectTypeName = "Object", Exception innerException = null)
        {
            // The format takes the type name as {0} and the id as {1}; unlike
            // NewManagedObjectNotFound there is no server argument.
            var message = string.Format(Strings.ViCore_Util10_ExceptionHelper_NotFound, objectTypeName, objectId);

            return
                new NotFound(
                    errorId,
                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound,
                    message,
                    Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                    null,
                    innerException,
                    null,
                    null,
                    null,
                    null);
        }

        /// <summary>
        /// Returns a new instance of ViServerConnectionException indicating that the connection to the server is not established.
        /// </summary>
        /// <param name="connectionId">Current connectionId.</param>
        /// <param name="host">Host for which connection is invalid.</param>
        /// <returns>ViServerConnectionException instance.</returns>
        public static Sdk.Types.V1.ErrorHandling.VimException.VimException NewViServerConnectionException(string connectionId, string host)
        {
            // The message comes from this library's own resources rather than the caller's, so
            // this error id must exist in this assembly's Strings table.
            return CreateClientSideException(
                "Client20_ConnectivityServiceImpl_TryVerifyIsConnected_NotConnected",
                Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, null, null,
                exceptionType: typeof(Sdk.Types.V1.ErrorHandling.VimException.ViServerConnectionException),
                resourceServiceToLoadMessage: ResourceHelper.ResourceService,
                messageParams: new object[] { host },
                connectionId: connectionId);
        }

        /// <summary>
        /// Creates a VimException indicating that the server does not support the required capability.
        /// </summary>
        /// <param name="capabilityName">
        /// The name of the required capability.
        /// </param>
        /// <param name="targetObject">
        /// The object that originally triggered the request.
        /// </param>
        /// <param name="connectionId">
        /// The ID of the connection to use for the exception.
        /// </param>
        /// <returns>
        /// The exception object.
        /// </returns>
        public static Sdk.Types.V1.ErrorHandling.VimException.VimException NewServerCapabilityUnavailableException(string capabilityName, object targetObject, string connectionId)
        {
            // NotImplemented is the category, so callers can tell a missing server feature apart
            // from a bad argument; the capability name fills {0} of the message.
            return
                CreateClientSideException(
                    "ViCore_Util10_ExceptionHelper_ServerCapabilityUnavailable",
                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotImplemented,
                    targetObject, null,
                    exceptionType: typeof(Sdk.Types.V1.ErrorHandling.VimException.ViError),
                    resourceServiceToLoadMessage: ResourceHelper.ResourceService,
                    connectionId: connectionId,
                    messageParams: new object[] { capabilityName });
        }

        /// <summary>
        /// Progress callback for task interop. It only reports results that are VimException
        /// instances, and only when writeResultToScreen is set; every other result is ignored.
        /// </summary>
        public static void ErrorReportingProgressCallback(Sdk.Interop.V1.Task.TaskInterop delegateTask, object result, bool writeResultToScreen)
        {
            if (writeResultToScreen && result is Sdk.Types.V1.ErrorHandling.VimException.VimException)
            {
                var errSvc = Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService;
                errSvc.ProcessError((Sdk.Types.V1.ErrorHandling.VimException.VimException)result); 
            }
        }

        /// <summary>
        /// The resource service is given explicitly, so no stack inspection or fallback message
        /// applies here.
        /// </summary>
        public new static InvalidArgument NewInvalidArgument(string errorId, string parameterName, EvteTo.VimAutomation.Sdk.Util10.ResourceService resourceService, params string[] formatParams)
        {
            string errorMessage, errorDetail;
            GetErrorTextDetail(errorId, out errorMessage, out errorDetail, resourceService, formatParams);

            return new InvalidArgument(
                errorId: errorId,
                category: Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                errorMessage: errorMessage,
                severity: Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                failedObject: null,
                innerException: null,
                errorDetails: errorDetail,
                serverConnection: null,
                vsphereFault: null,
                errorMessageExtended: null,
                parameterName: parameterName);
        }

        /// <summary>
        /// Same as the overload above, but it also wraps the inner exception.
        /// </summary>
        public new static InvalidArgument NewInvalidArgument(string errorId, string parameterName, EvteTo.VimAutomation.Sdk.Util10.ResourceService resourceService, Exception innerException, params string[] formatParams)
        {
            string errorMessage, errorDetail;
            GetErrorTextDetail(errorId, out errorMessage, out errorDetail, resourceService, formatParams);

            return new InvalidArgument(
                errorId: errorId,
                category: Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                errorMessage: errorMessage,
                severity: Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                failedObject: null,
                innerException: innerException,
                errorDetails: errorDetail,
                serverConnection: null,
                vsphereFault: null,
                errorMessageExtended: null,
                parameterName: parameterName);
        }

        /// <summary>
        /// Finds resources by convention: it looks for a type named "&lt;caller assembly
        /// name&gt;.ResourceHelper" that has a static ResourceService property. For example, a
        /// caller in assembly "A.B" resolves to the type "A.B.ResourceHelper". It returns null when
        /// the caller, the type, or the property is absent.
        /// </summary>
        private static Sdk.Util10.ResourceService TryGetCallerResourceService()
        {
            try
            {
                // find the resource service by looking at the caller's assembly
                // if the caller is an assembly for which resources are registered, use them
                var callerType = new System.Diagnostics.StackTrace().GetFrame(2)?.GetMethod()?.DeclaringType;
                if (callerType == null) return null;
                var callerAssembly = callerType.Assembly;
                var resourceHelperName = callerAssembly.GetName().Name + ".ResourceHelper";
                return callerAssembly.GetType(resourceHelperName)?.GetProperty("ResourceService")?.GetValue(null) as
                    Sdk.Util10.ResourceService;
            }
            catch {
                // Any reflection or stack-walk failure yields null, so the factory falls back to
                // the fixed message instead of throwing.
                return null;
            }
        }
    }
}
