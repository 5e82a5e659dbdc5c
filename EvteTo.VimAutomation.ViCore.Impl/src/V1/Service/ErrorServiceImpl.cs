/*
 * Turns exceptions into ViError values. For an EvteTo.Vim.VimException, the type name of its
 * MethodFault picks the category; other exceptions get InvalidResult. An exception that is already
 * a ViError is returned as it is.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using Fault = EvteTo.Vim.MethodFault;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Turns the binding's faults into ViError values, the category taken from the fault's type.
   /// </summary>
   public class ErrorServiceImpl : ErrorServiceBase
   {
      public override ViError ConvertRawServerException(string errorId, Exception ex)
      {
         // A non-binding exception gives a null fault, which falls to the default category.
         return ConvertRawServerException(errorId, CategoryOf((ex as EvteTo.Vim.VimException)?.MethodFault), ex);
      }

      public override ViError ConvertRawServerException(string errorId, ErrorCategory errorCategory, Exception ex)
      {
         // An existing ViError keeps its own id and category, and both arguments are ignored.
         return ex as ViError ?? new ViError(errorId, errorCategory, ex.Message, VimExceptionSeverity.Error, null, ex);
      }

      private static ErrorCategory CategoryOf(Fault fault)
      {
         // Matches on the simple type name only, so a fault subclass with another name gets
         // InvalidResult.
         switch (fault?.GetType().Name)
         {
            case "InvalidLogin":
            case "NotAuthenticated":
               return ErrorCategory.AuthenticationError;
            case "ManagedObjectNotFound":
            case "NotFound":
               return ErrorCategory.ObjectNotFound;
            case "InvalidArgument":
               return ErrorCategory.InvalidArgument;
            case "NotSupported":
               return ErrorCategory.NotImplemented;
            case "AlreadyExists":
               return ErrorCategory.ResourceExists;
            default:
               return ErrorCategory.InvalidResult;
         }
      }
   }
}
