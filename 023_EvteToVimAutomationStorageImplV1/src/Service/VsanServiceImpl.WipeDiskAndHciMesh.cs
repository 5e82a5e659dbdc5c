/*
 * Wraps two vSAN feature sets behind the storage service: secure disk wipe on a single host
 * (start, query status, abort) and HCI Mesh remote datastore sources (list sources, list their
 * datastores, create, remove). Each wipe method first runs the 7.0U1 API version check, then maps
 * the host to its VsanSystemEx proxy view and calls it, turning SOAP faults into ViError
 * instances. The HCI Mesh methods all go through the shared _vsanRemoteDatastoreSystem proxy.
 * Creating a source first calls getCertFromVCHost, which uses the supplied credentials to get the
 * remote server's certificate. Long-running calls return server task references wrapped by
 * Utilities.GetServerTask for this connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Impl.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.ViCore.Impl;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl :  EvteTo.VimAutomation.Storage.Interop.V1.Service.VsanService
   {
       // Ensure that the proper vSAN API version is supported:
       private void VerifyWipeDiskSupported()
        {
           // Verify support for WipeDisk methods.
            if (! _client.VsanViewService.IsVsanApiVersionSupported(
                "vSAN 7.0U1"))
            {
                // Reached only when the connected vSAN API does not report support for the "vSAN
                // 7.0U1" version string; the message fills a resource format with the feature name
                // and that minimum version.
                string errorMsg = String.Format(
                    Resources.Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported,
                    "SecureWipeDisk",
                    "7.0U1");

                // Raised as a terminating NotImplemented error that carries the connection id; the
                // wipe-disk entry points call this before touching the host, so an unsupported
                // server fails before any host lookup.
                throw new VimException.ViError(
                    "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
                    VimException.ErrorCategory.NotImplemented,
                    errorMsg,
                    VimException.VimExceptionSeverity.Terminating,
                    null,
                    null,
                    null,
                    _client.VIClient.ConnectionId
                );
            }
        }

       #region Vsan HW Wipe

       /// <summary>
       /// Starts a wipe of the named disks on one host and returns at once with a task the caller
       /// can wait on; the disk names are passed to the server unchanged, so the server judges an
       /// empty or unknown list.
       /// </summary>
       public TaskInterop StartVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames)
        {
           // Verify the feature is supported.
           VerifyWipeDiskSupported();

            // Runs after the version check, so an unsupported server is reported ahead of a
            // missing host.
            if (null == host)
                throw new ArgumentNullException("vmhosts");

            // Obtain the Proxy object for VsanSystemEx
            string vsanSystenExId = GetHostVsanSystemExId(host.Id);
            // The host id is first mapped to the id of its VsanSystemEx managed object; the cast
            // expects the view service to return that proxy type for such an id.
            var vsanSystemEx =
                (VsanSystemEx)_client.VsanViewService.GetVsanViewById(vsanSystenExId);

            // Start the WipeDisk task on the host
            ManagedObjectReference task;
            try
            {
                // The server returns only a reference to a server-side task; the wipe itself runs
                // on the host after this call returns.
                task = vsanSystemEx.VsanHostWipeDisk(diskCanonicalNames);
            }
            catch (FaultException fault)
            {
               // A SOAP fault becomes a ViError under a resource key for starting a wipe; other
               // exception types are not caught here.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, null,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorVsanHostWipeDisk",
                                                                          _client.VIClient.ConnectionId);
            }

            // Wraps the task reference in a TaskInterop for this connection, passing no task info
            // provider.
            return Utilities.GetServerTask(_client.VIClient, task, null);

        }

       /// <summary>
        /// Get wipe disk status
        /// </summary>
        public IEnumerable<VsanWipeDiskStatus> GetVsanWipeDiskStatus(VMHostInterop vmhost, string[] canonicalName)
        {
           // Verify the feature is supported.
           VerifyWipeDiskSupported();

            if (null == vmhost)
                throw new ArgumentNullException("vmhosts");

            // The list is filled only inside the try block, so a fault surfaces as an exception
            // and no partial list is returned.
            var wipeDiskStatuses = new List<VsanWipeDiskStatus>();

            // Find VsanSystemEx on the host
            string vsanSystenExId = GetHostVsanSystemExId(vmhost.Id);
            var vsanSystemEx =
                (VsanSystemEx)_client.VsanViewService.GetVsanViewById(vsanSystenExId);

            // Get the WipeDiskStatus
            try
            {
                // Asks the host for the current wipe state of the given disks; each returned
                // record becomes one status object.
                var tmpWipeDiskStatuses = vsanSystemEx.VsanHostQueryWipeDisk(canonicalName);
                foreach (var tmpWipeDiskStatus in tmpWipeDiskStatuses)
                {
                    // Copies each server record field by field and attaches the caller's host
                    // object; the helper flattens the list of localizable ineligibility reasons
                    // into one string.
                    wipeDiskStatuses.Add(new VsanWipeDiskStatusImpl(
                        tmpWipeDiskStatus.Disk,
                        vmhost,
                        tmpWipeDiskStatus.Eligible,
                        tmpWipeDiskStatus.EstimatedTime,
                        VsanProxyObjectHelper.ConvertLocalizableMessageListToString(tmpWipeDiskStatus.IneligibleReason),
                        tmpWipeDiskStatus.PercentageCompleted,
                        tmpWipeDiskStatus.WipeCompleteTime,
                        tmpWipeDiskStatus.WipeStartTime,
                        tmpWipeDiskStatus.WipeState));
                }
            }
            catch (FaultException fault)
            {
               // Fault conversion uses a resource key specific to querying wipe status.
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, null,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorGetVsanWipeDiskStatus",
                                                                          _client.VIClient.ConnectionId);
            }

            return wipeDiskStatuses;
        }


       /// <summary>
       /// Aborts wipes on the named disks; unlike starting a wipe, the server returns per-disk
       /// results directly instead of a task.
       /// </summary>
       public IEnumerable<VsanAbortWipeDiskStatus> StopVsanWipeDisk(VMHostInterop host, string[] diskCanonicalNames)
        {
           // Verify the feature is supported.
           VerifyWipeDiskSupported();

            if (null == host)
                throw new ArgumentNullException("vmhosts");

            // Obtain the Proxy object for VsanSystemEx
            string vsanSystenExId = GetHostVsanSystemExId(host.Id);
            var vsanSystemEx =
                (VsanSystemEx)_client.VsanViewService.GetVsanViewById(vsanSystenExId);

            var abortWipeDiskStatuses = new List<VsanAbortWipeDiskStatus>();

            // Abort wipe disk
            try
            {
                // Each returned entry reports whether the abort succeeded for one disk, along with
                // the reasons.
                var tmpAbortWipeDiskStatuses = vsanSystemEx.VsanHostAbortWipeDisk(diskCanonicalNames);
                foreach (var  disk in tmpAbortWipeDiskStatuses)
                {
                    // The reason messages are flattened to one string, and the caller's host
                    // object is attached to each result.
                    abortWipeDiskStatuses.Add(new VsanAbortWipeDiskStatusImpl(
                       disk.Disk,
                       host,
                       VsanProxyObjectHelper.ConvertLocalizableMessageListToString(disk.Reason),
                       disk.Success));
                }
            }
            catch (FaultException fault)
            {
               throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, null,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorVsanHostAbortWipeDisk",
                                                                          _client.VIClient.ConnectionId);
            }

            // Holds one entry per record the server returned, which need not match the count of
            // names passed in.
            return abortWipeDiskStatuses;
        }

       #endregion

       #region Vsan HCI Mesh
       /// <summary>
       /// FUNCTION FOR GETTING VSAN HCI MESH DATASTORE SOURCE LIST
       /// </summary>
       /// <param name="vcHost"></param>
       /// <returns>VsanHCIMeshDatastoreSource[]</returns>
       public IEnumerable<VsanHCIMeshDatastoreSourceInterop> GetVsanHCIMeshDatastoreSource(string[] vcHost)
        {
          // Runs the 8.0U1 API check before any remote call in this method.
          ValidateVsan80U1ApiSupport();
          List<VsanHCIMeshDatastoreSourceInterop> vsanHCIMeshDatastoreSourceList = new List<VsanHCIMeshDatastoreSourceInterop>();
          // Passes the caller's host names straight to the server; each returned summary becomes
          // one source object.
          var vsanHciMeshDatastoreSource =_vsanRemoteDatastoreSystem.VsanQueryDatastoreSource(vcHost);
          foreach (var vsanHciMeshSourceSummary in vsanHciMeshDatastoreSource)
          {
             // VcInfo may be null; the null-conditional reads then give a null host and link type
             // instead of throwing, and the source is still added.
             string VCHost =vsanHciMeshSourceSummary.VcInfo?.VcHost;
             string linkType=vsanHciMeshSourceSummary.VcInfo?.LinkType;

             var VsanHCIMeshDatastoreSourceObj =new VsanHCIMeshDatastoreSourceImpl(VCHost,linkType);
             vsanHCIMeshDatastoreSourceList.Add(VsanHCIMeshDatastoreSourceObj);
          }
          return vsanHCIMeshDatastoreSourceList;
      }

       /// <summary>
       /// FUNCTION FOR GETTING VSAN HCI MESH DATASTORES
       /// </summary>
       /// <param name="vsanHCIMeshDatastoreSource"></param>
       /// <returns>VsanHCIMeshDatastore[]</returns>
       public IEnumerable<VsanHCIMeshDatastoreInterop> GetVsanHCIMeshDatastore(VsanHCIMeshDatastoreSource[] vsanHCIMeshDatastoreSource)
        {
          ValidateVsan80U1ApiSupport();
          // Receives only datastores whose provider matches one of the requested sources.
          List<VsanHCIMeshDatastoreInterop> vsanHCIMeshDatastoreInterop_list = new List<VsanHCIMeshDatastoreInterop>();
          // Holds the requested provider host names, with duplicates collapsed; it serves only as
          // the filter applied to query results below.
          HashSet<string> vCHosts_set = new HashSet<string>();
          foreach (var vcHost in vsanHCIMeshDatastoreSource)
          {
             vCHosts_set.Add(vcHost.VCHost);
          }
          // One query spec asks for the "datastore" object model.
          VsanXvcQuerySpec xvcQuerySpec = new VsanXvcQuerySpec();
          xvcQuerySpec.ObjectModel = "datastore";

          VsanXvcQuerySpec[] xvcQuerySpec_Array = new VsanXvcQuerySpec[] { xvcQuerySpec };

          List<VsanRemoteVcInfo> vsanRemoteVcInfos_list = new List<VsanRemoteVcInfo>();

          foreach (var HCIMeshDatastoreSource in vsanHCIMeshDatastoreSource)
          {
             VsanRemoteVcInfo vsanRemoteVcInfo = new VsanRemoteVcInfo();
             vsanRemoteVcInfo.LinkType = HCIMeshDatastoreSource.LinkType;
             vsanRemoteVcInfo.VcHost = HCIMeshDatastoreSource.VCHost;
             vsanRemoteVcInfos_list.Add(vsanRemoteVcInfo);
          }
          VsanRemoteVcInfo[] vsanXvcContainer_Array = vsanRemoteVcInfos_list.ToArray();
          try
          {
                // Queries HCI Mesh datastores with the single spec and no remote VC list;
                // narrowing to the requested sources happens in the loop below.
                VsanXvcQueryResultSet[] qrs =
                    _vsanRemoteDatastoreSystem.VsanQueryHciMeshDatastores(xvcQuerySpec_Array, null);
                // Column positions are found by name in each result set's Properties and then used
                // to index every item's PropertyValues; for Properties [name, moId,
                // providerVcenter], moId_idx becomes 1 and providerVcenter_idx 2.
                int moId_idx = -1, providerVcenter_idx = -1;
                foreach (var qr in qrs)
                {
                    for (int i = 0; i < qr.Properties.Length; i++)
                    {
                        if (qr.Properties[i] == "moId")
                            moId_idx = i;
                        if (qr.Properties[i] == "providerVcenter")
                            providerVcenter_idx = i;
                    }

                    foreach (var ri in qr.ResultItems)
                    {
                        // An item is kept only if its provider value, as a string, is in the
                        // requested set; a null value matches only when some source had a null
                        // VCHost, because HashSet<string> accepts null.
                        if (vCHosts_set.Contains(ri.PropertyValues[providerVcenter_idx]?.Value?.ToString()))
                        {
                            var VCHost= ri.PropertyValues[providerVcenter_idx]?.Value?.ToString();
                            string id = ri.PropertyValues[moId_idx]?.Value?.ToString();
                                // The datastore id is the returned moId with a prefix, so a moId
                                // value X becomes "Datastore-X".
                                id = "Datastore-" + id;
                                VsanHCIMeshDatastoreImpl vsanHciMeshDatastoreInterop =
                                     new VsanHCIMeshDatastoreImpl(id, VCHost);
                            vsanHCIMeshDatastoreInterop_list.Add(vsanHciMeshDatastoreInterop);
                        }
                    }
                }
             }
             catch (System.ServiceModel.FaultException fault)
             {
               // A SOAP fault from the query becomes a terminating NotImplemented error carrying
               // the fault message.
               throw new VimException.VimException(fault.Message,
                     VimException.ErrorCategory.NotImplemented,
                     "Storage_Impl_VsanServiceImpl_ErrorVsanQueryHciMeshDatastores",
                     VimException.VimExceptionSeverity.Terminating,
                     null,
                     null,
                     null,
                     _client.VIClient.ConnectionId
                    );
             }
             catch (Exception ex)
             {
               // Any other exception from the query or the parsing loop is raised again as a
               // terminating InvalidOperation error with the original message.
               throw new VimException.VimException(ex.Message,
                     VimException.ErrorCategory.InvalidOperation,
                     "Storage_Impl_VsanServiceImpl_ErrorGetValidHciMeshDatastores",
                     VimException.VimExceptionSeverity.Terminating,
                     null,
                     null,
                     null,
                     _client.VIClient.ConnectionId
                    );
             }
          // Empty when no returned datastore belongs to a requested provider.
          return vsanHCIMeshDatastoreInterop_list;
        }

       /// <summary>
       /// FUNCTION FOR CREATING VSAN HCI MESH DATASTORE SOURCE
       /// </summary>
       /// <param name="user"></param>
       /// <param name="password"></param>
       /// <param name="vCHost"></param>
       /// <returns>Tasks</returns>
        public TaskInterop NewVsanHCIMeshDatastoreSource(string user, string password, string vCHost)
        {
           // Runs the 8.0U1 check first, so no certificate lookup or creation call reaches the
           // server when the check fails.
           ValidateVsan80U1ApiSupport();
           VsanRemoteVcInfoStandalone vsanRemoteVcInfoStandalone = new VsanRemoteVcInfoStandalone();
           vsanRemoteVcInfoStandalone.VcHost=vCHost;
           vsanRemoteVcInfoStandalone.Password = password;
           // Every source created here is registered with the "standalone" link type and the
           // caller's credentials.
           vsanRemoteVcInfoStandalone.LinkType = "standalone";
           vsanRemoteVcInfoStandalone.User = user;
            // getCertFromVCHost throws when it finds no certificate, so creation never starts
            // without one.
            vsanRemoteVcInfoStandalone.Cert = getCertFromVCHost(user, password, vCHost);
           VsanHciMeshDatastoreSource vsanXvcContainer = new VsanHciMeshDatastoreSource();
           vsanXvcContainer.VcInfo = vsanRemoteVcInfoStandalone;
           try
          {
             // The server returns a task reference for the creation, not the finished source.
             ManagedObjectReference task=_vsanRemoteDatastoreSystem.VsanCreateDatastoreSource(vsanXvcContainer);
                                                                                
             // The task is wrapped with an info provider that builds
             // InitializeVsanHCIMeshDatastoreSourceInfo for the same host name.
             return Utilities.GetServerTask(_client.VIClient, task,
                                            new CmdletTaskInfoProvider(serverTask => new InitializeVsanHCIMeshDatastoreSourceInfo(vCHost)));
          }
          catch (System.ServiceModel.FaultException fault)
          {
             throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(fault, null,
                                                                          "Storage_Impl_VsanServiceImpl_ErrorNewHCIMeshDatastoreSource",
                                                                          _client.VIClient.ConnectionId);
          }
        }

   

       /// <summary>
       /// FUNCTION FOR FETCHING CERTIFICATE FROM VC
       /// </summary>
       /// <param name="user"></param>
       /// <param name="password"></param>
       /// <param name="vCHost"></param>
       /// <returns>cert</returns>
        private string getCertFromVCHost(string user, string password, string vCHost)
        {
           // Gets the remote server's certificate by running a "providerVcenter" query against
           // that server with the caller's credentials.
           VsanXvcQuerySpec vsanXvcQuerySpec=new VsanXvcQuerySpec();
           vsanXvcQuerySpec.ObjectModel = "providerVcenter";

           VsanXvcQuerySpec[] vsanXvcQuerySpec_Array = new VsanXvcQuerySpec[] { vsanXvcQuerySpec };

          VsanRemoteVcInfoStandalone vsanRemoteVcInfoStandalone = new VsanRemoteVcInfoStandalone();
          vsanRemoteVcInfoStandalone.LinkType = "standalone";
          vsanRemoteVcInfoStandalone.Password = password;
          vsanRemoteVcInfoStandalone.User = user;
          vsanRemoteVcInfoStandalone.VcHost = vCHost;
          // A one-element container list aims the query at the single host given.
          VsanRemoteVcInfo[] vsanXvcContainer_Array = new VsanRemoteVcInfo[]{vsanRemoteVcInfoStandalone};

          // Stays empty unless a matching fault message is found; the check after the try block
          // relies on that.
          string cert = "";
          try
          {
             // Only the first result set is scanned, and the fifth entry of each item's
             // PropertyValues is read as text.
             VsanXvcQueryResultSet[] qrs = _vsanRemoteDatastoreSystem.VsanQueryHciMeshDatastores(vsanXvcQuerySpec_Array, vsanXvcContainer_Array);
             foreach (var ri in qrs[0].ResultItems)
               {
                   // The first item whose value begins with VsanSslVerifyCertFault is treated as
                   // carrying the certificate inside its message, and the loop stops there.
                   if (ri.PropertyValues[4].Value.ToString().StartsWith("VsanSslVerifyCertFault"))
                   {
                       string errorMessage = ri.PropertyValues[4].Value.ToString();
                       int start_index = errorMessage.IndexOf("{");
                       int end_index=errorMessage.Length-1;
                       int length=end_index-start_index;
                       // Takes the text after the first "{" and drops the final character; for a
                       // 20-character message with "{" at index 10, end_index is 19, length 9, and
                       // Substring(11, 8) returns characters 11 through 18.
                       cert=errorMessage.Substring(start_index+1,length-1);
                       break;
                   }
               }
          }
          catch (System.ServiceModel.FaultException fault)
          {
               // A SOAP fault from the query is raised as a terminating error with a formatted
               // query-failure message.
               throw new VimException.VimException(fault.Message, VimException.ErrorCategory.NotImplemented,
                                                        String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_ErrorVsanQueryHciMeshDatastores, fault.Message),
                                                        VimException.VimExceptionSeverity.Terminating,
                                                        null, null, null, _client.VIClient.ConnectionId);
          }
          catch (Exception ex)
          {
               // Any other exception while reading the results, such as a failed substring,
               // becomes a terminating error about getting a valid certificate.
               throw new VimException.VimException(ex.Message, VimException.ErrorCategory.NotImplemented,
                                                        String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_ErrorGetValidCertofVChost, ex.Message),
                                                        VimException.VimExceptionSeverity.Terminating,
                                                        null, null, null, _client.VIClient.ConnectionId);
          }

          // Reached with an empty cert when no item matched or the extracted text was empty; this
          // is raised as its own terminating error.
          if (String.IsNullOrEmpty(cert))
             {
                 throw new VimException.VimException("No valid cert fetched", VimException.ErrorCategory.NotImplemented,
                                                     String.Format(Resources.Strings.Storage_Impl_VsanServiceImpl_ErrorGetValidCertofVChost, "No valid cert fetched"),
                                                     VimException.VimExceptionSeverity.Terminating,
                                                     null, null, null, _client.VIClient.ConnectionId);
             }
          return cert;
        }

       /// <summary>
       /// FUNCTION FOR REMOVING VSAN HCI MESH DATASTORE SOURCE
       /// </summary>
       /// <param name="vsanHCIMeshDatastoreSource"></param>
       /// <param name="user"></param>
       /// <param name="password"></param>
       /// <returns>Tasks</returns>
       public List<TaskInterop> RemoveVsanHCIMeshDatastoreSource(VsanHCIMeshDatastoreSource vsanHCIMeshDatastoreSource
                                                                                     ,string user ,string password )
        {
          // Removal sends a standalone VC spec holding the source's host and the given
          // credentials, and the server destroys that source.
          List<ManagedObjectReference> tasks = new List<ManagedObjectReference>();
          VsanHciMeshDatastoreSource vsanXvcContainer = new VsanHciMeshDatastoreSource();
          VsanRemoteVcInfoStandalone vsanRemoteVcInfoStandalone = new VsanRemoteVcInfoStandalone();
          vsanRemoteVcInfoStandalone.Password=password;
          vsanRemoteVcInfoStandalone.User=user;
          vsanRemoteVcInfoStandalone.VcHost=vsanHCIMeshDatastoreSource.VCHost;
          vsanRemoteVcInfoStandalone.LinkType = "standalone";
          vsanXvcContainer.VcInfo=vsanRemoteVcInfoStandalone;
          // One destroy call yields one task reference, so the returned list always has exactly
          // one entry.
          ManagedObjectReference task =_vsanRemoteDatastoreSystem.VsanDestroyDatastoreSource(vsanXvcContainer);
          tasks.Add(task);
          // Each task reference is wrapped for this connection with an info provider that produces
          // RemoveVsanHCIMeshDatastoreSourceInfo.
          return tasks.ConvertAll((input) =>
                  {
                      return Utilities.GetServerTask(_client.VIClient, input,
                                                     new CmdletTaskInfoProvider(serverTask => new RemoveVsanHCIMeshDatastoreSourceInfo()));
                  });
        }
        #endregion



      #region HCI Operation Helper
        /// <summary>
        /// Converts a host view into a VMHostInterop by delegating to the lazy-initializing helper.
        /// </summary>
        private VMHostInterop GetVMHostInteropFromView(Vim.HostSystem vimHostFromView)
       {
          return GetLazyInitVMHostFromView(vimHostFromView);

       }
        #endregion

   }
}
