/*
 * Builds error objects for the SDK and hands them to the shared core error service. The debug,
 * warning and verbose writers each wrap a message in a VimException of matching severity and pass
 * it to that service. The two public creation methods look up the message text and recommended
 * action by error Id through a ResourceService. They then append the messages of the inner
 * exception chain and build the requested exception type by reflection. Further helpers flag an
 * exception as a distributed terminating error, overwrite an exception's message, and search
 * nested exceptions with a predicate.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   public class ExceptionHelper
   {
      /// <summary>
      /// Writes a debug Error to the client.
      /// </summary>
      public static void WriteDebug(string errorId, string message)
      {
         // The category is always NotSpecified, and the target, inner exception, recommended
         // action and connection Id are left null; only the Id, message and Debug severity carry
         // information.
         VimException.VimException ex = new VimException.VimException(errorId, VimException.ErrorCategory.NotSpecified,
                                                                      message, VimExceptionSeverity.Debug,
                                                                      null, null, null, null);
         CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
      }

      /// <summary>
      /// Writes a warning Error to the client.
      /// </summary>
      public static void WriteWarning(string errorId, string message)
      {
         VimException.VimException ex = new VimException.VimException(errorId, VimException.ErrorCategory.NotSpecified,
                                                                      message, VimExceptionSeverity.Warning,
                                                                      null, null, null, null);
         CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
      }

      /// <summary>
      /// Writes a verbose Error to the client.
      /// </summary>
      public static void WriteVerbose(string errorId, string message)
      {
         // Verbose output is sent with Information severity, not with a separate verbose level.
         VimException.VimException ex = new VimException.VimException(errorId, VimException.ErrorCategory.NotSpecified,
                                                                      message, VimExceptionSeverity.Information,
                                                                      null, null, null, null);
         CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
      }

      #region Get Error Detail

      /// <summary>
      /// Gets error message and recommended action of a specified error Id.
      /// </summary>
      /// <param name="errorId">The specified error Id</param>
      /// <param name="message">The error message of the existing error ids.</param>
      /// <param name="recommendedAction">The recommended action of the existing error ids.</param>
      /// <param name="resourceServiceToLoadMessage">The resource service to load the message</param>
      /// <param name="messageParams">The parameters in message</param>
      public static void GetErrorTextDetail(string errorId, out string message, out string recommendedAction, ResourceService resourceServiceToLoadMessage, object[] messageParams)
      {
         // The resource service fills both out values; recommendedAction is passed through as it
         // comes back, even when the message lookup fails.
         resourceServiceToLoadMessage.GetErrorTextDetail(errorId, out message, out recommendedAction);

         // A missing message is replaced by fixed text naming the Id, and the method returns
         // before formatting, so messageParams are ignored in that case.
         if (message == null)
         {
            message = "An error occured but the error message cannot be loaded. The error Id is " + errorId;
            return;
         }

         // string.Format throws ArgumentNullException for a null argument array, so a null array
         // is replaced with an empty one.
         if (messageParams == null)
         {
            messageParams = new object[] { };
         }

         // Placeholders are filled from messageParams, e.g. "Cannot find {0}" with { "vm1" }
         // becomes "Cannot find vm1"; a placeholder index beyond the array makes string.Format
         // throw FormatException.
         message = string.Format(message, messageParams);
      }

      #endregion

      #region Create Exception

      /// <summary>
      /// Creates a VimException with specified error Id and parameters of message
      /// </summary>
      private static VimException.VimException CreateExceptionWithMessageById(
         string errorId, VimException.ErrorCategory errorCategory,
         object targetObject, Exception innerException, Type exceptionType,
         ResourceService resourceServiceToLoadMessage, string connectionId, params object[] messageParams)
      {
         // This stays null if no matching constructor is found, and the method then returns null.
         VimException.VimException exception = null;

         string errorMessage;
         string recommendedError;
         //Gets the original error message and recommended error message
         GetErrorTextDetail(errorId, out errorMessage, out recommendedError, resourceServiceToLoadMessage, messageParams);

         // The whole InnerException chain is walked, not just the first level, and any message
         // equal to the resolved text is skipped so it is not repeated.
         if (innerException != null)
         {
            Exception currentException = innerException;
            List<string> innerExceptionMessages = new List<string>();
            while (currentException != null)
            {
               if (currentException.Message != errorMessage)
               {
                  innerExceptionMessages.Add(currentException.Message);
               }

               currentException = currentException.InnerException;
            }

            if (innerExceptionMessages.Count > 0)
            {
               // For example, a chain "Timeout" -> "Socket closed" turns "Operation failed" into
               // "Operation failed; Details: Timeout; Socket closed".
               errorMessage += "; Details: " + string.Join("; ", innerExceptionMessages);
            }
         }

         // MethodFault subclasses are built through the first constructor that reflection returns,
         // rather than by matching a signature.
         if (exceptionType.IsSubclassOf(typeof(VimException.MethodFault)))
         {
            // MethodFault class has constructor with more parameters than the other
            ConstructorInfo constructorInfo = exceptionType.GetConstructors()[0];
            ParameterInfo[] constructorParameters = constructorInfo.GetParameters();
            List<object> constructorArguments = new List<object>(new object[] {errorId, errorCategory, errorMessage, VimExceptionSeverity.Error,
                                                                                targetObject, innerException, recommendedError, connectionId});
            // The first eight constructor parameters take the standard arguments in this order.
            // Each later parameter gets a default instance (0, false or the zero enum value) when
            // its type is primitive or an enum, and null otherwise.
            for (int i = 8; i < constructorParameters.Length; i++)
            {
               object parameter = null;
               if (constructorParameters[i].ParameterType.IsPrimitive || constructorParameters[i].ParameterType.IsEnum)
               {
                  parameter = Activator.CreateInstance(constructorParameters[i].ParameterType);
               }

               constructorArguments.Add(parameter);
            }

            exception = (ViError)constructorInfo.Invoke(constructorArguments.ToArray());
         }
         else
         {
            // This list and the argument list below must stay index-aligned, because the fallback
            // step removes the same position from both.
            List<Type> constructorArgumentTypes = new List<Type>(new Type[] {typeof(string), typeof(VimException.ErrorCategory),
                                                                             typeof(string), typeof(VimExceptionSeverity),
                                                                             typeof(object), typeof(Exception), typeof(string), typeof(string)});

            List<object> constructorArguments = new List<object>(new object[] {errorId, errorCategory, errorMessage, VimExceptionSeverity.Error,
                                                                                targetObject, innerException, recommendedError, connectionId});

            // find a constructor of remote server wrapper exceptions, falling back to one which does not contain an 'VimExceptionSeverity' parameter
            for (int i = 0; i < 2; i++)
            {
               if (i == 1)
               {
                  constructorArgumentTypes.RemoveAt(3);
                  constructorArguments.RemoveAt(3);
               }

               ConstructorInfo constructorInfo = exceptionType.GetConstructor(constructorArgumentTypes.ToArray());
               if (constructorInfo != null)
               {
                  exception = (VimException.VimException)constructorInfo.Invoke(constructorArguments.ToArray());
                  break;
               }
            }
         }

         return exception;
      }

      #endregion

      #region TerminatingError and NonTerminatingError

      /// <summary>
      /// The same instance is returned, so a caller can write "throw
      /// MakeDistributedTerminatingError(ex)" and keep the exact type.
      /// </summary>
      public static TExceptionType MakeDistributedTerminatingError<TExceptionType>(TExceptionType ex)
        where TExceptionType : Exception
      {
        if (ex == null)
        {
            throw new ArgumentNullException("ex");
        }

        // The flag is recorded by the error service against this exception object, not stored in
        // the exception itself.
        CoreServiceFactory.CoreService.ErrorService.SetDistributedTerminatingError(ex, true);
        return ex;
      }

      #endregion

      #region Create Client side (Non Terminating) Vim Exception

      /// <summary>
      /// Creates a client-side Vim Exception with specified error Id and parameters
      /// </summary>
      public static VimException.VimException CreateClientSideException(string errorId, VimException.ErrorCategory errorCategory,
                                                                   object targetObject, Exception innerException, Type exceptionType,
                                                                   ResourceService resourceServiceToLoadMessage, string connectionId, params object[] messageParams)
      {
         // This has the same behaviour as CreateServerWrapperException; both forward every
         // argument unchanged to the shared builder.
         return CreateExceptionWithMessageById(errorId, errorCategory, targetObject, innerException, exceptionType, resourceServiceToLoadMessage, connectionId, messageParams);
      }

      #endregion

      #region Create Server wrapper Exception

      /// <summary>
      /// Creates a server wrapper Exception (e.g. RemoteException) with specified error Id and parameters
      /// </summary>
      public static VimException.VimException CreateServerWrapperException(string errorId, VimException.ErrorCategory errorCategory,
                                                                   object targetObject, Exception innerException, Type exceptionType,
                                                                   ResourceService resourceServiceToLoadMessage, string connectionId, params object[] messageParams)
      {
         // This has the same behaviour as CreateClientSideException; only the name differs.
         return CreateExceptionWithMessageById(errorId, errorCategory, targetObject, innerException, exceptionType, resourceServiceToLoadMessage, connectionId, messageParams);
      }

      #endregion

      #region Sets message in the provided exception

      /// <summary>
      /// Overwrites the private "_message" field that System.Exception declares; the field is
      /// looked up on System.Exception itself, since private fields of base types are not visible
      /// through derived exception types.
      /// </summary>
      public static void SetMessage(Exception exception, string message)
      {
         FieldInfo messageFieldInfo = typeof(Exception).GetField("_message", BindingFlags.Instance | BindingFlags.NonPublic);
         // If the runtime has no field by this name, the call silently does nothing and the
         // exception keeps its message.
         if (messageFieldInfo != null)
         {
            messageFieldInfo.SetValue(exception, message);
         }
      }

      #endregion

      #region FindInner

      /// <summary>
      /// Returns the first exception that the filter accepts, or null when the input is null or
      /// nothing matches.
      /// </summary>
      public static Exception FindInner(Exception exception, Func<Exception, bool> filter)
      {
         Exception result = null;
         if (exception != null)
         {
            AggregateException aggregateException = exception as AggregateException;

            // An AggregateException is not tested itself; each of its inner exceptions is searched
            // recursively in order, and the first hit ends the search.
            if (aggregateException != null)
            {
               foreach (Exception innerException in aggregateException.InnerExceptions)
               {
                  result = FindInner(innerException, filter);
                  if (result != null)
                  {
                     break;
                  }
               }
            }
            else
            {
               // The walk starts with the given exception, so it can match itself before any
               // InnerException. An AggregateException met further down the chain is tested as a
               // whole and not expanded.
               Exception innerException = exception;
               while (innerException != null)
               {
                  if (filter(innerException))
                  {
                     result = innerException;
                     break;
                  }
                  innerException = innerException.InnerException;
               }
            }
         }

         return result;
      }

      #endregion
   }
}
