/*
 * Turns faults from the vSAN data protection service into error objects and readable messages.
 * GetFaultFromProxy wraps a localized fault's message in a critical server-error MethodFault.
 * ConvertFaultExceptionToViError hands a VimException's fault and message to a private mapper. The
 * mapper picks a localized message and error category by fault type, prefixes the exception
 * message, and wraps the result with the connection id. GetErrorMessageFromVsanDpError appends
 * each nested reason to the localized message.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VsanDp.Views;
using EvteTo.VimAutomation.Storage.Impl.Resources;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   internal class VsanDpProxyObjectHelper
   {
      /// <summary>
      /// Null or empty input yields an empty string. Otherwise only the first character is
      /// uppercased with the current culture, so "abc" becomes "Abc" and "a" becomes "A" because
      /// Substring(1) is empty.
      /// </summary>
      internal static string UppercaseFirst(string s)
      {
         if (String.IsNullOrEmpty(s))
         {
            return string.Empty;
         }
         return char.ToUpper(s[0]) + s.Substring(1);
      }

      /// <summary>
      /// The error id is always the restore point fetch message, whatever kind of fault is passed.
      /// Only the fault's localized text varies, and fault must not be null.
      /// </summary>
      internal static MethodFault GetFaultFromProxy(Vim.LocalizedMethodFault fault, string connectionId) {
         return new MethodFault(Strings.StorageImpl_VsanDataProtectionServiceImpl_ErrorFetchingRestorePoint,
                                     ErrorCategory.ServerError,
                                     fault.LocalizedMessage,
                                     VimExceptionSeverity.Critical,
                                     null, null, null, connectionId);
      }

      internal static ViError ConvertFaultExceptionToViError(Vim.VimException vimException,
                                 string errorId,
                                 string connectionId)
      {
         return GetViErrorFromMethodFault(vimException.MethodFault, vimException.Message, connectionId, errorId);
      }

      private static ViError GetViErrorFromMethodFault(Vim.MethodFault methodFault,
                                 string faultMessage,
                                 string connectionId,
                                 string errorId)
      {
         ErrorCategory category;
         string errorMessage;
         // Types are tested in order and the first match wins. Any other fault type, including a
         // null fault, falls through to the unknown server error with ServerOperationFailed.
         if (methodFault is VsanDpFaultVsanClusterNotFound)
         {
            VsanDpFaultVsanClusterNotFound ex = methodFault as VsanDpFaultVsanClusterNotFound;
            errorMessage = String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_VsanClusterNotFound,
                  ex.ClusterId);
            category = ErrorCategory.ReadError;
         }
         else if (methodFault is VsanDpFaultPolicyNotFound)
         {
            VsanDpFaultPolicyNotFound ex = methodFault as VsanDpFaultPolicyNotFound;
            errorMessage = String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_StoragePolicyNotFound, 
                  ex.PolicyId);
            category = ErrorCategory.ReadError;
         }
         else if (methodFault is VsanDpFaultConsistencyGroupUnavailable)
         {
            VsanDpFaultConsistencyGroupUnavailable ex = methodFault as VsanDpFaultConsistencyGroupUnavailable;
            errorMessage = String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_ConsistencyGroupUnavailable, 
                  ex.CgId);
            category = ErrorCategory.ResourceUnavailable;
         }
         else if (methodFault is VsanDpFaultConsistencyGroupUnhealthy)
         {
            VsanDpFaultConsistencyGroupUnhealthy ex = methodFault as VsanDpFaultConsistencyGroupUnhealthy;
            errorMessage = String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_ConsistencyGroupUnhealthy,
                  ex.CgId);
            category = ErrorCategory.ResourceUnavailable;
         }
         else
         {
            errorMessage = Strings.StorageImpl_SmsStorageServiceImpl_UnknownServerError;
            category = ErrorCategory.ServerOperationFailed;
         }

         if (!string.IsNullOrEmpty(faultMessage))
         {
            errorMessage = String.Format("{0} {1}", faultMessage, errorMessage);
         }

         errorMessage = String.Format(Strings.StorageImpl_VsanDataProtectionServiceImpl_ServerRuntimeFault, connectionId,
               errorMessage);

         return new ViError(errorId, category, errorMessage, VimExceptionSeverity.Critical, connectionId: connectionId);
      }

      internal static string GetErrorMessageFromVsanDpError(Vim.LocalizedMethodFault error, string targetObjectName)
      {
         string message = error.LocalizedMessage;
         if (error.Fault != null && error.Fault.FaultMessage != null)
         {
            // Count rises only for non-null messages, so reasons are numbered 1, 2, … without gaps
            // even when entries are skipped. Two reasons a and b give the message followed by
            // "Reason 1: a" and "Reason 2: b" on new lines.
            int count = 0;
            foreach (Vim.LocalizableMessage location in error.Fault.FaultMessage)
            {
               if (location != null && location.Message != null)
               {
                  message = String.Format("{0}{1}Reason {2}: {3}", message, System.Environment.NewLine,
                        ++count, location.Message);
               }
            }
         }
         return message;
      }
   }
}
