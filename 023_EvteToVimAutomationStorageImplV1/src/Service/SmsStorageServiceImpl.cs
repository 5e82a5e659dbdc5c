/*
 * Wraps the SMS service proxy to list, register and unregister VASA providers, list their storage
 * arrays (optionally filtered by name, id, LUN or Vvol storage container) and list Vvol storage
 * containers, turning each SMS result into the module's provider, array and container objects.
 * Nearly every request targets the storage manager reference given to the constructor; only
 * provider sync and provider-info calls target a provider's own reference. Long-running operations
 * (register, unregister, sync) return a task reference that HandleSmsTask polls until the task
 * leaves the queued and running states. SOAP FaultExceptions are converted into VI errors keyed by
 * resource names, using the connection id from the shared client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.ServiceModel;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using System.Threading;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using Resources = EvteTo.VimAutomation.Storage.Impl.Resources.Strings;
   internal class SmsStorageServiceImpl : SmsStorageService
   {
      #region Fields

      /// <summary>
      /// Supplies SmsServiceProxy for every SMS call, StorageVimClient and VIClient for the host
      /// and LUN lookups in VerifyScsiLunExist, and is handed to every array and container object
      /// built here.
      /// </summary>
      private readonly StorageClientImpl _client;
      /// <summary>
      /// The `_this` target of the register, unregister, provider, array and container queries;
      /// SyncVasaProvider and GetVasaProviderInfo address a provider reference instead.
      /// </summary>
      private readonly SmsApi.ManagedObjectReference _storageManager;

      #endregion

      #region Constructor / Destructor

      /// <summary>
      /// Stores both arguments as given; every request built afterwards reuses them.
      /// </summary>
      public SmsStorageServiceImpl(StorageClientImpl client, SmsApi.ManagedObjectReference storageManager)
      {
         _client = client;
         _storageManager = storageManager;
      }

      #endregion

      #region Properties

      internal SmsApi.ManagedObjectReference StorageManager
      {
         get { return _storageManager; }
      }

      /// <summary>
      /// Read through the client on each access and passed to every created provider object and
      /// every error conversion.
      /// </summary>
      private string ConnectionId
      {
         get { return _client.VIClient.ConnectionId; }
      }

      #endregion

      #region SmsStorageService Members
      #region VasaProvider Commands

      /// <summary>
      /// Retrieves the VASA provider by the given unique identifier.
      /// </summary>
      public IEnumerable<VasaProviderInterop> GetVasaProviderById(string[] id, bool refresh = false)
      {
         // Fetches every registered provider, then narrows by Id; a null id array means no
         // filtering, so all providers are returned.
         IEnumerable<VasaProviderInterop> initialResult = GetVasaProvider(refresh);

         if (id != null)
         {
            initialResult = CommonUtil.FilterStream(initialResult, "Id", id, false);
         }

         return initialResult;
      }

      /// <summary>
      /// Retrieves the VASA provider by the given name.
      /// </summary>
      public IEnumerable<VasaProviderInterop> GetVasaProviderByName(string[] name,
                                                                     VvolStorageContainer[] storageContainer,
                                                                     bool refresh = false)
      {
         // Provider query first, then an optional name filter, then an optional container filter;
         // null or empty filters are skipped.
         IEnumerable<VasaProviderInterop> initialResult = GetVasaProvider(refresh);

         if (name != null)
         {
            initialResult = CommonUtil.FilterStream(initialResult, "Name", name, true);
         }

         if (storageContainer != null && storageContainer.Length > 0)
         {
            // Keeps a provider whose ProviderUid appears in the providerId list of at least one
            // given container; e.g. containers listing [p1,p2] and [p3] keep p1, p2 and p3 and
            // drop p4. Both casts require the Impl types, and the check runs lazily when the
            // result is enumerated.
            initialResult = initialResult.Where(p =>
               storageContainer.Any(sc => ((VvolStorageContainerImpl)sc).ExtensionData.providerId.Any(pId =>
                  pId == ((VasaProviderImpl)p).ProviderUid)));
         }

         return initialResult;
      }

      /// <summary>
      /// Registers VASA providers.
      /// Mirrors the SMS's RegisterProvider_Task command.
      /// </summary>
      public VasaProviderInterop RegisterVasaProvider(string name,
                                                       string description,
                                                       string certificate,
                                                       string url,
                                                       string username,
                                                       SecureString password,
                                                       bool force)
      {
         // The SecureString is turned into a plain password and checked together with name and
         // username before any request is sent.
         var nativePassword = SmsProxyObjectHelper.ValidatePassword(password);

         SmsProxyObjectHelper.ValidateVasaProviderSpec(name, username, nativePassword);

         var spec = new SmsApi.VasaProviderSpec
         {
            name = name,
            description = description,
            certificate = certificate,
            url = url,
            username = username,
            password = nativePassword
         };

         try
         {
            // The certificate retry below resends this same request object; it carries the updated
            // certificate because providerSpec refers to spec.
            var request = new SmsApi.RegisterProviderRequestType
            {
               _this = _storageManager,
               providerSpec = spec
            };
            var taskRef = _client.SmsServiceProxy.RegisterProvider_Task(new SmsApi.RegisterProvider_TaskRequest(request)).RegisterProvider_TaskResponse.returnval;
            // HandleSmsTask returns only on success or a CertificateNotTrusted fault; any other
            // task failure is thrown from inside it.
            var taskInfo = HandleSmsTask(taskRef, null, url);
            if (taskInfo.state == "success")
            {
               return GetProviderFromTask(taskInfo);
            }
            else if (taskInfo.error.fault is SmsApi.CertificateNotTrusted && force && spec.certificate == null)
            {
               // Only with force set and no caller-supplied certificate: the certificate the
               // provider presented in the fault is adopted and registration is retried once. A
               // second failure of any kind falls through to the throw below.
               spec.certificate = ((SmsApi.CertificateNotTrusted)taskInfo.error.fault).certificate;
               taskRef = _client.SmsServiceProxy.RegisterProvider_Task(new SmsApi.RegisterProvider_TaskRequest(request)).RegisterProvider_TaskResponse.returnval;
               taskInfo = HandleSmsTask(taskRef, null, url);
               if (taskInfo.state == "success")
               {
                  return GetProviderFromTask(taskInfo);
               }
            }

            // Reached for an untrusted certificate without force, with a caller-supplied
            // certificate, or after a failed retry; the task error becomes the thrown exception.
            throw SmsProxyObjectHelper.GetFaultFromProxy(taskInfo.error, null, url, ConnectionId);
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorRegisteringVasaProvider), ConnectionId);
         }
      }

      /// <summary>
      /// Unregisters the specified VASA provider.
      /// Mirrors the SMS's UnregisterProvider_Task command.
      /// </summary>
      public void UnregisterVasaProvider(VasaProvider vasaProvider)
      {
         try
         {
            // The provider must be a VasaProviderImpl, because its ProviderUid is read through an
            // `as` cast.
            var request = new SmsApi.UnregisterProviderRequestType
            {
               _this = _storageManager,
               providerId = (vasaProvider as VasaProviderImpl).ProviderUid
            };
            var taskRef = _client.SmsServiceProxy.UnregisterProvider_Task(new SmsApi.UnregisterProvider_TaskRequest(request)).UnregisterProvider_TaskResponse.returnval;
            // Waits for the unregister task; a failed task throws, using the provider and its Url
            // for the error details.
            HandleSmsTask(taskRef, vasaProvider, vasaProvider.Url);
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorUnregisteringVasaProvider), ConnectionId);
         }
      }

      #endregion

      #region VasaStorageArray Commands

      /// <summary>
      /// Retrieves the VASA storage array(s) by identifier.
      /// </summary>
      public IEnumerable<VasaStorageArrayInterop> GetVasaStorageArrayById(string[] id, bool refresh)
      {
         // Providers are listed without refresh; the refresh flag only controls syncing before the
         // array query.
         var provider = GetVasaProvider(false);

         var initialResult = GetVasaStorageArray(provider, refresh);

         if (id != null)
         {
            // A null id array leaves every array of every provider in the result.
            initialResult = CommonUtil.FilterStream(initialResult, "Id", id, true);
         }

         return initialResult;
      }

      /// <summary>
      /// Retrieves the VASA storage array(s) associated with a LUN.
      /// </summary>
      public IEnumerable<VasaStorageArrayInterop> GetVasaStorageArrayByLun(ScsiLun[] lun, bool refresh)
      {
         var provider = GetVasaProvider(false);
         // All arrays are fetched up front so each LUN's answer can be matched by uuid against
         // them.
         var storageArray = GetVasaStorageArray(provider, refresh);

         // Deduplicates arrays shared by several LUNs; a HashSet keeps no insertion order.
         var storageArrayList = new HashSet<VasaStorageArrayInterop>();
         foreach (var l in lun)
         {
            // Each LUN is checked on its host first; problems are reported through the error
            // service rather than thrown from here.
            VerifyScsiLunExist(l);
            try
            {
               var request = new SmsApi.QueryArrayAssociatedWithLunRequestType
               {
                  _this = _storageManager,
                  canonicalName = l.CanonicalName
               };
               var smsResponse = _client.SmsServiceProxy.QueryArrayAssociatedWithLun(new SmsApi.QueryArrayAssociatedWithLunRequest(request));
               var resultArray = smsResponse.QueryArrayAssociatedWithLunResponse.returnval;

               // Arrays are matched by Id equal to the returned uuid; an array not reported by any
               // registered provider is left out silently.
               var resultArrayStorageArray =
                  storageArray.FirstOrDefault(p => ((VasaStorageArrayImpl)p).Id == resultArray.uuid);
               if (resultArrayStorageArray != null &&
                   !storageArrayList.Contains(resultArrayStorageArray))
               {
                  storageArrayList.Add(resultArrayStorageArray);
               }
            }
            catch (FaultException fex)
            {
               // The fault is handed to the error service instead of being thrown here, so the
               // loop moves on to the next LUN; this key is a literal string where the other calls
               // use nameof.
               var vimException = SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex,
                  "Storage_Impl_SmsStorageServiceImpl_ErrorFetchingArrayByLun", ConnectionId);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         return storageArrayList;
      }
      
      /// <summary>
      /// Retrieves the VASA storage array(s). 
      /// </summary>
      public IEnumerable<VasaStorageArrayInterop> GetVasaStorageArray(string[] name, VasaProvider[] provider, VvolStorageContainer[] storageContainer, bool refresh)
      {
         IEnumerable<VasaProvider> providerList = provider;
         // A null or empty provider array means all registered providers.
         if (provider == null || provider.Length == 0)
         {
            providerList = GetVasaProvider(false);
         }

         var initialResult = GetVasaStorageArray(providerList, refresh);

         if (name != null)
         {
            initialResult = CommonUtil.FilterStream(initialResult, "Name", name, true);
         }

         if (storageContainer != null && storageContainer.Length > 0)
         {
            // Keeps an array whose Id appears in the arrayId list of at least one given container,
            // evaluated lazily on enumeration.
            initialResult = initialResult.Where(a =>
               storageContainer.Any(sc => ((VvolStorageContainerImpl)sc).ExtensionData.arrayId.Any(aId =>
                  aId == a.Id)));
         }

         return initialResult;
      }

      /// <summary>
      /// Retrieves the VASA storage array by given ID and provider. 
      /// </summary>
      internal IEnumerable<VasaStorageArrayInterop> GetVasaStorageArrayByProviderAndId(
         string[] id,
         IEnumerable<VasaProvider> providerList,
         bool refresh = false)
      {
         // Same id filtering as GetVasaStorageArrayById, but over a caller-chosen provider list.
         var result = GetVasaStorageArray(providerList, refresh);

         if (id != null)
         {
            result = CommonUtil.FilterStream(result, "Id", id, true);
         }

         return result;
      }

      /// <summary>
      /// Retrieves the storage array by sending direct SMS API request to the SMS service
      /// </summary>
      private IEnumerable<VasaStorageArrayInterop> GetVasaStorageArray(IEnumerable<VasaProvider> provider, bool refresh = false)
      {
         // synchronize storage array
         if (refresh)
         {
            // Each provider's Id is mapped to its SMS reference and synced before any array query;
            // every sync polls its task, so it blocks for at least one second.
            foreach (var vasaProvider in provider)
            {
               var smsVasaProviderId =
                  SmsProxyObjectHelper.GetSmsManagedObjectReference(((VasaProviderImpl)vasaProvider).Id);
               SyncVasaProvider(smsVasaProviderId);
            }
         }

         // One QueryArray per provider, each with a one-element providerId array; results are
         // appended in provider order, so an array reported by two providers appears twice.
         var result = new List<VasaStorageArrayInterop>();
         foreach (var vasaProvider in provider)
         {
            SmsApi.StorageArray[] resultArray = null;
            try
            {
               var request = new SmsApi.QueryArrayRequestType
               {
                  _this = _storageManager,
                  providerId = new[] { ((VasaProviderImpl)vasaProvider).ProviderUid }
               };
               var smsResponse = _client.SmsServiceProxy.QueryArray(new SmsApi.QueryArrayRequest(request));
               resultArray = smsResponse.QueryArrayResponse1;
            }
            catch (FaultException fex)
            {
               // A fault for any provider aborts the whole call, and arrays gathered so far are
               // dropped.
               throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorFetchingVasaProvider), ConnectionId);
            }

            // A null response counts as a provider with no arrays.
            if (resultArray != null)
            {
               foreach (var array in resultArray)
               {
                  // Each array object keeps the provider it was found through.
                  var info = new VasaStorageArrayImpl(_client,
                     array.name,
                     array.uuid,
                     array.modelId,
                     array.vendorId,
                     array.priority,
                     array.firmware,
                     array.supportedBlockInterface,
                     array.supportedFileSystemInterface,
                     array.alternateName,
                     vasaProvider);
                  result.Add(info);
               }
            }
         }
         return result;
      }
      #endregion

      #region non-command methods

      /// <summary>
      /// Gets all registered providers by sending direct SMS API request to the SMS service.
      /// </summary>
      internal IEnumerable<VasaProviderInterop> GetVasaProvider(bool refresh = false)
      {
         var result = new List<VasaProviderInterop>();
         try
         {
            var request = new SmsApi.QueryProviderRequestType
            {
               _this = _storageManager
            };
            // QueryProvider answers with managed object references; each is turned into an id from
            // its type and value.
            var smsResponse = _client.SmsServiceProxy.QueryProvider(new SmsApi.QueryProviderRequest(request));
            var providers = smsResponse.QueryProviderResponse1;
            if (providers != null)
            {
               foreach (var p in providers)
               {
                  // The refresh flag is handed to each provider object rather than used in this
                  // query.
                  result.Add(new VasaProviderImpl(
                                    Utilities.GetIdByTypeAndValue(p.type, p.Value),
                                    ConnectionId,
                                    refresh));
               }
            }
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorFetchingVasaProvider), ConnectionId);
         }
         return result;
      }

      /// <summary>
      /// Gets the VASA provider info by sending direct SMS API request to the SMS service
      /// Will synchronize the provider if -Refresh is used
      /// </summary>
      internal VasaProviderInterop GetVasaProviderInfo(string providerId, bool refresh = false)
      {
         try
         {
            // The provider id is turned into its SMS reference, which becomes the target of both
            // the optional sync and the info query.
            var smsVasaProviderId = SmsProxyObjectHelper.GetSmsManagedObjectReference(providerId);
            if (refresh)
            {
               SyncVasaProvider(smsVasaProviderId);
            }
            var request = new SmsApi.QueryProviderInfoRequestType
            {
               _this = smsVasaProviderId
            };
            var smsResponse = _client.SmsServiceProxy.QueryProviderInfo(new SmsApi.QueryProviderInfoRequest(request));

            // The return value must be a VasaProviderInfo, or the cast throws InvalidCastException
            // before the provider object is built.
            var resultInfo = (SmsApi.VasaProviderInfo)smsResponse.QueryProviderInfoResponse.returnval;

            var vasaProviderInfo = new VasaProviderImpl(ConnectionId, providerId, resultInfo);
            return vasaProviderInfo;
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorFetchingVasaProvider), ConnectionId);
         }
      }

      /// <summary>
      /// Synchronize a given provider by sending direct SMS API request to the SMS service.
      /// </summary>
      private void SyncVasaProvider(SmsApi.ManagedObjectReference provider, string arrayId = null)
      {
         try
         {
            // No caller in this class passes arrayId, so it is always null here.
            var request = new SmsApi.VasaProviderSyncRequestType
            {
               _this = provider,
               arrayId = arrayId
            };
            var smsResponse = _client.SmsServiceProxy.VasaProviderSync_Task(new SmsApi.VasaProviderSync_TaskRequest(request));
            var taskRef = smsResponse.VasaProviderSync_TaskResponse.returnval;
            // Blocks until the sync task ends; a failed sync is thrown from HandleSmsTask.
            HandleSmsTask(taskRef, null, null);
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorSyncingVasaProvider), ConnectionId);
         }
      }

      #endregion
      #endregion

      #region SmsStorageContainer Commands

      /// <summary>
      /// Retrieves Vvol storage container(s) based on specified SMS storage container specification details.
      /// Mirrors the SMS's QueryStorageContainer command.
      /// </summary>
      public IEnumerable<VvolStorageContainerInterop> GetVvolStorageContainer(
         string[] name,
         VasaProvider[] providers,
         VasaStorageArray[] storageArrays)
      {
         try
         {
            // No container spec, so every container is fetched and filtering happens locally.
            var request = new SmsApi.QueryStorageContainerRequestType
            {
               _this = _storageManager
            };
            var smsResponse = _client.SmsServiceProxy.QueryStorageContainer(new SmsApi.QueryStorageContainerRequest(request));
            SmsApi.StorageContainerResult result = smsResponse.QueryStorageContainerResponse.returnval;

            // GetVvolStorageContainerFromResult is an iterator, so its provider and array filters,
            // and their casts, run when the caller enumerates, outside this try block.
            var containersToReturn = GetVvolStorageContainerFromResult(result, providers, storageArrays);

            if (name != null)
            {
               containersToReturn = CommonUtil.FilterStream(containersToReturn, "Name", name, true);
            }

            return containersToReturn;
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorFetchingVvolStorageContainer), ConnectionId);
         }
      }

      /// <summary>
      /// Retrieve Vvol storage container(s) based on specified SMS storage container specification details.
      /// Mirrors the SMS's QueryStorageContainer command.
      /// </summary>
      public IEnumerable<VvolStorageContainerInterop> GetVvolStorageContainerById(string[] Id)
      {
         // The ids are filtered on the SMS side; this query applies no VASA provider or storage
         // array filter.
         var spec = new SmsApi.StorageContainerSpec {containerId = Id};
         
         try
         {
            var request = new SmsApi.QueryStorageContainerRequestType
            {
               _this = _storageManager,
               containerSpec = spec
            };
            var smsResponse = _client.SmsServiceProxy.QueryStorageContainer(new SmsApi.QueryStorageContainerRequest(request));
            SmsApi.StorageContainerResult result = smsResponse.QueryStorageContainerResponse.returnval;

            return GetVvolStorageContainerFromResult(result);
         }
         catch (FaultException fex)
         {
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(fex, nameof(Resources.Storage_Impl_SmsStorageServiceImpl_ErrorFetchingVvolStorageContainer), ConnectionId);
         }
      }

      /// <summary>
      /// Parses the SMS QueryStorageContainer response
      /// </summary>
      private IEnumerable<VvolStorageContainerInterop> GetVvolStorageContainerFromResult(SmsApi.StorageContainerResult result, IEnumerable<VasaProvider> providers = null, IEnumerable<VasaStorageArray> storageArrays = null)
      {
         // A null container list yields an empty sequence.
         if (result.storageContainer != null)
         {
            foreach (var c in result.storageContainer)
            {
               // Containers whose uuid starts with "VSAN:" are never returned.
               if (c.uuid.StartsWith("VSAN:"))
                  continue;

               // With providers given, a container is kept only if one of its providerIds equals
               // some provider's ProviderUid; e.g. providerId [u2] with providers u1 and u2 is
               // kept, with only u1 it is skipped.
               if (providers != null && providers.Any() && !c.providerId.Any(pId =>
                  providers.Any(p => ((VasaProviderImpl)p).ProviderUid == pId)))
               {
                  continue;
               }

               // Same rule for storage arrays, comparing the container's arrayId entries with each
               // array's Id.
               if (storageArrays != null && storageArrays.Any() && !c.arrayId.Any(aId => storageArrays.Any(sa => sa.Id == aId)))
               {
                  continue;
               }

               var vvolStorageContainer = new VvolStorageContainerImpl(_client, c);
               yield return vvolStorageContainer;
            }
         }
      }
      #endregion

      #region private members

      #region encapsulated calls to SMS proxy WITHOUT VIModelHelper query on MoRef

      /// <summary>
      /// Polls for SMS task status until the completion of task.
      /// </summary>
      private SmsApi.SmsTaskInfo HandleSmsTask(
         SmsApi.ManagedObjectReference task,
         VasaProvider provider,
         string providerUrl)
      {
         SmsApi.SmsTaskInfo taskInfo;
         // Polls once per second with no timeout or attempt limit: the loop ends only when the
         // task is neither "queued" nor "running". The one-second sleep also runs after the final query,
         // so every call takes at least a second.
         do
         {
            var request = new SmsApi.QuerySmsTaskInfoRequestType
            {
               _this = task
            };
            var smsResponse = _client.SmsServiceProxy.QuerySmsTaskInfo(new SmsApi.QuerySmsTaskInfoRequest(request));
            taskInfo = smsResponse.QuerySmsTaskInfoResponse.returnval;
            Thread.Sleep(1000); // poll for 1 second
         } while (taskInfo.state == "running" || taskInfo.state == "queued");

         // Returning on CertificateNotTrusted lets RegisterVasaProvider decide whether to retry;
         // every other final state throws.
         if (taskInfo.state == "success" || taskInfo.error.fault is SmsApi.CertificateNotTrusted)
         {
            return taskInfo;
         }

         throw SmsProxyObjectHelper.GetFaultFromProxy(taskInfo.error, provider, providerUrl, ConnectionId);
      }

      /// <summary>
      /// Returns the VasaProvider from the give SmsTaskinfo object.
      /// </summary>
      private VasaProviderInterop GetProviderFromTask(SmsApi.SmsTaskInfo taskInfo)
      {
         // A successful register task carries the new provider's managed object reference as its
         // result.
         var providerRef = (SmsApi.ManagedObjectReference)taskInfo.result;

         // The new provider object is created with refresh disabled.
         return new VasaProviderImpl(Utilities.GetIdByTypeAndValue(providerRef.type, providerRef.Value), ConnectionId, false);
      }

      /// <summary>
      /// Verifies that the provided SCSI LUN exists in the host this LUN points to.
      /// </summary>
      private void VerifyScsiLunExist(ScsiLun scsiLun)
      {
         try
         {
            var vmHostMoRef = new EvteTo.Vim.ManagedObjectReference(scsiLun.VMHost.Id);
            // Failing to build the reference, fetch the host view or query the LUN lands in the
            // catch block and is reported as a missing host.
            var hostView = (EvteTo.Vim.HostSystem)_client.StorageVimClient.GetView(vmHostMoRef, null);
            var viHost = _client.VIClient.StorageService.GetScsiLun(scsiLun.VMHost as VMHostInterop, null, new[] { scsiLun.CanonicalName });
            // Any non-null result from GetScsiLun counts as the LUN being present on its host.
            if (viHost != null)
            {
               return;
            }

            var errorMsg = String.Format(Resources.Storage_Impl_SmsStorageServiceImpl_LunNotFound,
               scsiLun.CanonicalName, scsiLun.VMHost.Name);
            var vimExc = new VimException("Storage_Impl_SmsStorageServiceImpl_LunNotFound", ErrorCategory.ObjectNotFound, errorMsg,
                                          VimExceptionSeverity.Critical, null);
            // A missing LUN is reported through the error service as critical instead of being
            // thrown from here.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimExc);
         }
         catch (Exception)
         {
            // Catches any exception from the host or LUN lookup and reports it as the LUN's host
            // not being found.
            var errorMsg = String.Format(Resources.Storage_Impl_SmsStorageServiceImpl_VMHostForLunNotFound,
               scsiLun.CanonicalName);
            var vimExc = new VimException("Storage_Impl_SmsStorageServiceImpl_VMHostForLunNotFound", ErrorCategory.ObjectNotFound, errorMsg,
               VimExceptionSeverity.Critical, null);
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimExc);
         }
      }
      #endregion

      #endregion
   }
}
