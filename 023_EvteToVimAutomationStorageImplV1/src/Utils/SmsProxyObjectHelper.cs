/*
 * Converts SMS web-service proxy objects into this module's replication types and error objects,
 * and back again. Replication-group query results are filtered by state and matched against a
 * supplied list of fault domains. Per-group errors are gathered into one numbered message and
 * handed to the core error service. Provider faults and WCF fault exceptions become MethodFault or
 * ViError values whose text is prefixed with the server-fault string. Group IDs travel as
 * "faultDomain/deviceGroup" strings, built by GetReplicationGroupIdFromProxy and split again by
 * GetProxyFromReplicationGroupId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Holds no state; every member is static.
   /// </summary>
   internal class SmsProxyObjectHelper
   {
      #region SPBM Policy Engine

      #region Replication

      /// <summary>
      /// Wraps the proxy fault-domain info together with the client and provider that produced it,
      /// without inspecting it.
      /// </summary>
      internal static SpbmFaultDomainInterop GetFaultDomainFromProxy(
         StorageClientImpl client,
         SmsApi.FaultDomainInfo faultDomainInfo,
         VasaProvider provider)
      {
         return new SpbmFaultDomainImpl(client, provider, faultDomainInfo);
      }
      
      /// <summary>
      /// This runs lazily as an iterator, so no result is read and no group error reaches the error
      /// service until the caller enumerates. Each error is handled at the point enumeration passes
      /// it. Results of any other type are ignored. A null array throws only once enumeration
      /// starts.
      /// </summary>
      internal static IEnumerable<SpbmReplicationGroupInterop> GetReplicationGroupFromGroupResult(
         StorageClient client,
         SmsApi.GroupOperationResult[] groupOperationResults,
         bool isFailedOver,
         List<SpbmFaultDomain> faultDomains)
      {
         foreach (var groupOperationResult in groupOperationResults)
         {
            if (groupOperationResult is SmsApi.QueryReplicationGroupSuccessResult)
            {
               var groupSuccessResult = groupOperationResult as SmsApi.QueryReplicationGroupSuccessResult;

               string state;
               string name;
               string description;
               bool isSource = false;
               object spbmGroupObject;

               // Target groups take the device-group ID as their name and the source's
               // replication-agreement description as their description; only source groups set
               // isSource.
               if (groupSuccessResult.rgInfo is SmsApi.SourceGroupInfo)
               {
                  var sourceInfo = groupSuccessResult.rgInfo as SmsApi.SourceGroupInfo;
                  state = sourceInfo.state;
                  name = sourceInfo.name;
                  description = sourceInfo.description;
                  isSource = true;
                  spbmGroupObject = sourceInfo;
               }
               else if (groupSuccessResult.rgInfo is SmsApi.TargetGroupInfo)
               {
                  var targetInfo = groupSuccessResult.rgInfo as SmsApi.TargetGroupInfo;
                  state = targetInfo.state;
                  name = targetInfo.groupId.deviceGroupId.id;
                  description = targetInfo.sourceInfo.replicationAgreementDescription;
                  spbmGroupObject = targetInfo;
               }
               else
               {
                  // Group info of any other type yields nothing.
                  continue;
               }

               // If the target is failed over and the GetAllReplicationGroups operation call returns the replication pair result then we want to consider ONLY such replication pairs,
               // that are in FAILEDOVER state, to determine the failed over replication group.
               if (isFailedOver &&
                  GetSpbmReplicationState(state) != SpbmReplicationState.FailedOver)
               {
                  continue;
               }

               // Groups whose fault domain is not in the supplied list are dropped without an
               // error; matching is by exact ID string.
               var faultDomain = faultDomains.FirstOrDefault(fd => fd.Id == groupSuccessResult.groupId.faultDomainId.id);

               if (faultDomain != null)
               {
                  // Only the device-group part of the ID is passed here; the fault domain travels
                  // as the faultDomain object.
                  yield return new SpbmReplicationGroupImpl(
                     client,
                     groupSuccessResult.groupId.deviceGroupId.id,
                     name,
                     faultDomain,
                     description,
                     isSource,
                     GetSpbmReplicationState(state),
                     spbmGroupObject);
               }
               
            }
            else if (groupOperationResult is SmsApi.GroupErrorResult)
            {
               // Error results produce no group; they are reported under the operation name
               // FetchingReplicationGroup.
               HandleGroupErrorResult(client, groupOperationResult as SmsApi.GroupErrorResult,
                  "FetchingReplicationGroup");
            }
         }
      }

      /// <summary>
      /// Builds one message from every fault in the result and passes a critical VimException to
      /// the core error service instead of throwing it here. Each fault appends "\nError n: text",
      /// with n counting from 1. Two faults therefore add "\nError 1: a\nError 2: b" after the
      /// header line that names the operation and the group.
      /// </summary>
      internal static void HandleGroupErrorResult(StorageClient client, SmsApi.GroupErrorResult errorResult,
         string operationName)
      {
         // Stays empty when the result has no group ID, so the header and the
         // InvalidReplicationState text then show an empty group.
         var replicationGroupId = "";
         if (errorResult.groupId != null)
         {
            replicationGroupId = GetReplicationGroupIdFromProxy(errorResult.groupId);
         }
         var errorMessage = "";
         if (errorResult.error != null)
         {
            var i = 0;
            foreach (var fault in errorResult.error)
            {
               // A fault entry without a typed fault object falls back to the provider's localized
               // message.
               if (fault.fault == null)
               {
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i, fault.localizedMessage);
               }
               else if (fault.fault is SmsApi.NotFound)
               {
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i,
                     "Replication group not found.");
               }
               else if (fault.fault is SmsApi.InvalidReplicationState)
               {
                  var stateException = (SmsApi.InvalidReplicationState)fault.fault;
                  var errDescription = String.Format(Strings.StorageImpl_ReplicationServiceImpl_InvalidReplicationState,
                     replicationGroupId, stateException.currentState);
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i, errDescription);
               }
               else if (fault.fault is SmsApi.InvalidFunctionTarget)
               {
                  // This reads the first argument of the first fault message, or the localized
                  // message when there is none.
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i,
                     fault.fault.faultMessage?.FirstOrDefault()?.arg?.FirstOrDefault()?.value ?? fault.localizedMessage);
               }
               else if (fault.fault is SmsApi.SyncOngoing)
               {
                  // The ongoing task is shown as an ID built from its managed-object type and
                  // value.
                  var stateException = (SmsApi.SyncOngoing)fault.fault;
                  var errDescription = string.Format("Sync of the replication group is ongoing. Ongoing task ID: '{0}'",
                     Utilities.GetIdByTypeAndValue(stateException.task.type, stateException.task.Value));
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i, errDescription);
               }
               else
               {
                  // Uses the same text rule as InvalidFunctionTarget: the first argument of the
                  // first fault message, else the localized message.
                  errorMessage = string.Format("{0}\nError {1}: {2}", errorMessage, ++i,
                     fault.fault.faultMessage?.FirstOrDefault()?.arg?.FirstOrDefault()?.value ?? fault.localizedMessage);
               }
            }
         }

         var messageText = string.Format(
            Strings.StorageImpl_ReplicationServiceImpl_ErrorInvokingOperationOnReplicationGroup,
            operationName, replicationGroupId) + errorMessage;

         var exception =
            new VimException(
               "StorageImpl_ReplicationServiceImpl_ErrorInvokingOperationOnReplicationGroup",
               ErrorCategory.InvalidData, messageText, VimExceptionSeverity.Critical, null, null, null,
               connectionId: client.VIClient.ConnectionId);
         CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
      }

      /// <summary>
      /// State strings are matched exactly and case-sensitively. Any other value, including null or
      /// "failedover" in lower case, maps to Source.
      /// </summary>
      internal static SpbmReplicationState GetSpbmReplicationState(string state)
      {
         switch (state)
         {
            case "SOURCE":
               return SpbmReplicationState.Source;
            case "TARGET":
               return SpbmReplicationState.Target;
            case "FAILEDOVER":
               return SpbmReplicationState.FailedOver;
            case "INTEST":
               return SpbmReplicationState.InTest;
            case "REMOTE_FAILEDOVER":
               return SpbmReplicationState.REMOTE_FAILEDOVER;
            default:
               return SpbmReplicationState.Source;
         }
      }

      #endregion

      #endregion

      /// <summary>
      /// Returns true or throws. The limits are 80 characters for the name and 255 for the username
      /// and password, so an 80-character name passes and an 81-character one fails. A null
      /// argument throws NullReferenceException at its Length check.
      /// </summary>
      internal static bool ValidateVasaProviderSpec(string name, string username, string password)
      {
         if (name.Length > 80)
         {
            throw new VimException(
               "Storage_Impl_SmsStorageServiceImpl_ProviderNameIsTooLengthy",
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_SmsStorageServiceImpl_ProviderNameIsTooLengthy,
               VimExceptionSeverity.Critical);
         }

         if (username.Length > 255)
         {
            throw new VimException(
               "Storage_Impl_SmsStorageServiceImpl_ProviderUsernameIsTooLengthy",
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_SmsStorageServiceImpl_ProviderUsernameIsTooLengthy,
               VimExceptionSeverity.Critical);
         }

         if (password.Length > 255)
         {
            throw new VimException(
               "Storage_Impl_SmsStorageServiceImpl_ProviderPasswordIsTooLengthy",
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_SmsStorageServiceImpl_ProviderPasswordIsTooLengthy,
               VimExceptionSeverity.Critical);
         }

         return true;
      }

      /// <summary>
      /// Converts the secure string to plain text, rejects an empty result, and returns that plain
      /// text to the caller.
      /// </summary>
      internal static string ValidatePassword(SecureString password)
      {
         string providerPassword = CommonUtil.ConvertSecureStringToString(password);

         if (string.IsNullOrEmpty(providerPassword))
         {
            throw new VimException(
               "Storage_Impl_SmsStorageServiceImpl_PasswordIsNullorEmpty",
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_SmsStorageServiceImpl_PasswordIsNullorEmpty,
               VimExceptionSeverity.Critical);
         }

         return providerPassword;
      }

      /// <summary>
      /// Splits the ID into managed-object type and value with MoHelper and packs them into the SMS
      /// reference type.
      /// </summary>
      internal static SmsApi.ManagedObjectReference GetSmsManagedObjectReference(string id)
      {
         string type;
         string value;
         MoHelper.GetTypeAndValueById(id, out type, out value);
         return new SmsApi.ManagedObjectReference {type = type, Value = value};
      }

      /// <summary>
      /// A localized message from the provider is used as it is. Only when it is missing is a
      /// message built from the fault type and put after the server-fault text. Unlisted fault
      /// types end with the server-fault text alone.
      /// </summary>
      internal static MethodFault GetFaultFromProxy(
         SmsApi.LocalizedMethodFault fault,
         VasaProvider provider,
         string providerUrl,
         string connectionId)
      {
         var errorId = Strings.Spbm_Impl_ProfileServiceImpl_ErrorDeletingStoragePolicy;

         var message = fault.localizedMessage;

         if (message == null)
         {
            if (fault.fault is SmsApi.AlreadyExists)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_ProviderAlreadyExists, providerUrl);
            }
            else if (fault.fault is SmsApi.InvalidArgument)
            {
               message = $"{Strings.Storage_Impl_SmsStorageServiceImpl_InvalidArgumentFault} {((SmsApi.InvalidArgument) fault.fault).invalidProperty}";
            }
            else if (fault.fault is SmsApi.CertificateNotTrusted)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_CertificateNotTrusted,
                  ((SmsApi.CertificateNotTrusted) fault.fault).certificate);
            }
            else if (fault.fault is SmsApi.IncorrectUsernamePassword)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_IncorrectUsernamePassword,
                  providerUrl);
            }
            else if (fault.fault is SmsApi.InvalidUrl)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_InvalidUrl,
                  ((SmsApi.InvalidUrl) fault.fault).url);
            }
            else if (fault.fault is SmsApi.ProviderRegistrationFault)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_ProviderRegistrationFault,
                  providerUrl);
            }
            else if (fault.fault is SmsApi.NotFound)
            {
               message = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_ProviderNotFound,
                  provider.Name);
            }

            message = $"{Strings.Storage_Impl_SmsStorageServiceImpl_SmsServerFault} {message}".TrimEnd();
         }

         return new MethodFault(errorId, ErrorCategory.ResourceExists, message, VimExceptionSeverity.Critical,
            null, null, null, connectionId);
      }

      /// <summary>
      /// Returns null when the SOAP fault has no detail element, so callers must handle a null
      /// ViError.
      /// </summary>
      internal static ViError ConvertFaultExceptionToViError(FaultException faultException, string errorId,
         string connectionId, VasaProvider provider = null)
      {
         ViError viError = null;

         var msgFault = faultException.CreateMessageFault();
         if (msgFault.HasDetail)
         {
            viError = GetViErrorFromMessageFault(msgFault, connectionId, errorId, provider);
         }

         return viError;
      }

      /// <summary>
      /// The local name of the detail element picks the message and error category. NoPermission
      /// and ManagedObjectNotFound also deserialize the detail to read the privilege or the object.
      /// </summary>
      private static ViError GetViErrorFromMessageFault(MessageFault msgFault, string connectionId, string errorId, VasaProvider provider)
      {
         var rdr = msgFault.GetReaderAtDetailContents();
         var doc = new XmlDocument();
         // ReadNode consumes the detail's first node, and only its name is used afterwards. Typed
         // details are read again through GetDetail.
         var node = doc.ReadNode(rdr);
         var faultName = node.LocalName;

         string errMsg;
         ErrorCategory errorCategory;

         switch (faultName)
         {
            case "NotFound":
               // Uses the SOAP fault reason text that matches the current culture.
               errMsg = msgFault.Reason.GetMatchingTranslation().Text;
               errorCategory = ErrorCategory.ObjectNotFound;
               break;

            case "NoPermission":
               var noPermFault = msgFault.GetDetail<SmsApi.NoPermission>();
               var privilegeId = noPermFault.privilegeId;
               errMsg = $"{Strings.Storage_Impl_SmsStorageServiceImpl_NoPermissionFault} {privilegeId}";
               errorCategory = ErrorCategory.PermissionDenied;
               break;

            case "ManagedObjectNotFound":
               var objNotFoundFault = msgFault.GetDetail<SmsApi.ManagedObjectNotFound>();
               // Formats the object as type-value; for example, type Datastore with value ds-1
               // gives "Datastore-ds-1".
               var objectId = string.Format("{0}-{1}", objNotFoundFault.obj.type, objNotFoundFault.obj.Value);
               errMsg = $"{Strings.Storage_Impl_SmsStorageServiceImpl_ManagedObjectNotFound} {objectId}";
               errorCategory = ErrorCategory.ObjectNotFound;
               break;

            case "NotSupportedByProvider":
               errMsg = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_NotSupportedByProvider,
                  provider?.Name);
               errorCategory = ErrorCategory.InvalidOperation;
               break;

            case "SmsReplicationFault":
               errMsg = string.Format(Strings.Storage_Impl_SmsStorageServiceImpl_ReplicationFault,
                  provider?.Name);
               errorCategory = ErrorCategory.InvalidOperation;
               break;

            default:
               errMsg = Strings.StorageImpl_SmsStorageServiceImpl_UnknownServerError;
               errorCategory = ErrorCategory.InvalidArgument;
               break;
         }

         // TrimEnd removes the trailing space left when errMsg is empty.
         errMsg = $"{Strings.Storage_Impl_SmsStorageServiceImpl_SmsServerFault} {errMsg}".TrimEnd();
         return new ViError(errorId, errorCategory, errMsg, VimExceptionSeverity.Critical, null, null, null,
            connectionId);
      }

      /// <summary>
      /// Joins the two IDs with '/'; fault domain "fd1" and device group "g7" give "fd1/g7". A null
      /// groupId, or a null part inside it, throws NullReferenceException.
      /// </summary>
      internal static string GetReplicationGroupIdFromProxy(SmsApi.ReplicationGroupId groupId)
      {
         return groupId.faultDomainId.id + "/" + groupId.deviceGroupId.id;
      }

      /// <summary>
      /// Returns true at the first TooMany fault, taking maxBatchSize from it, or 1 when the
      /// provider did not specify one. Otherwise it returns false with maxBatchSize set to 1. Null
      /// entries and a null array are skipped.
      /// </summary>
      internal static bool GetMaxBatchSizeFromMethodFault(SmsApi.LocalizedMethodFault[] methodFaults, out long maxBatchSize)
      {
         maxBatchSize = 1;
         if (methodFaults != null)
         {
            foreach (var methodFault in methodFaults)
            {
               if (methodFault?.fault is SmsApi.TooMany)
               {
                  var exception = (SmsApi.TooMany)methodFault.fault;
                  maxBatchSize = exception.maxBatchSizeSpecified ? exception.maxBatchSize : 1;
                  return true;
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Builds the same reference that GetSmsManagedObjectReference builds.
      /// </summary>
      internal static SmsApi.ManagedObjectReference ConvertToMoRef(string id)
      {
         string type;
         string value;
         MoHelper.GetTypeAndValueById(id, out type, out value);
         return new SmsApi.ManagedObjectReference { type = type, Value = value };
      }

      /// <summary>
      /// Splits at the last '/', so the fault-domain part may itself contain slashes: "a/b/c" gives
      /// fault domain "a/b" and device group "c". A string without '/' makes LastIndexOf return -1,
      /// and Substring then throws ArgumentOutOfRangeException.
      /// </summary>
      internal static SmsApi.ReplicationGroupId GetProxyFromReplicationGroupId(string groupId)
      {
         var index = groupId.LastIndexOf('/');
         var faultDomainId = groupId.Substring(0, index);
         var deviceGroupId = groupId.Substring(index + 1);
         return new SmsApi.ReplicationGroupId
         {
            faultDomainId = new SmsApi.FaultDomainId
            {
               id = faultDomainId
            },
            deviceGroupId = new SmsApi.DeviceGroupId
            {
               id = deviceGroupId
            }
         };
      }
   }
}
