/*
 * Manages the NFS user account on ESX hosts: creating it, changing its password, listing it and
 * removing it through each host's storage system. Each operation loads a HostSystem view by host
 * id and checks that the host has a storage system and an enabled Active Directory store. It then
 * wraps that storage system to query or change the user returned by QueryNFSUser. NewNfsUser
 * throws on failure, while the batch methods report each host's error to the shared error service
 * and move on to the next host. Results become NfsUserImpl objects tied to a lazily loaded VMHost
 * and the connection id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Nfs;
using EvteTo.VimAutomation.Storage.Interop.V1.Nfs;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Nfs;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using System.Collections;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Works on top of a StorageClientImpl: its StorageVimClient fetches host views and storage
   /// systems, and its VIClient supplies server-error conversion, managed-object lookup and the
   /// connection id.
   /// </summary>
   internal class NfsServiceImpl : NfsService
   {
      /// <summary>
      /// Set once in the constructor and shared by every method; all server calls go through it.
      /// </summary>
      private readonly StorageClientImpl _client;
      public NfsServiceImpl(StorageClientImpl client)
      {
          _client = client;
      }

      /// <summary>
      /// Creates a NFS user on ESX host
      /// </summary> 
      /// <param name="Username">User Name</param>
      /// <param name="password">Password</param>
      /// <param name="host">ESX Host</param>
      /// <param name="force">
      /// Overwrites the password if NFS user already exists
      /// </param>
      /// <returns>The NFS user created</returns>
      public NfsUserInterop NewNfsUser(string Username, SecureString password,
                                    VMHostInterop host, bool force)
      {
         string hostId = host.Id;
         // The cast assumes the id names a host; the view is needed both for validation and for
         // its ConfigManager.StorageSystem reference.
         var hostView = (HostSystem)_client.StorageVimClient.GetView(
                                                   MoHelper.ConvertToViNetMoRef(hostId));

         // Validation
         ValidateHostForNfsUserOperation(hostView);

         var hostStorageSys = new HostStorageSystem(_client.StorageVimClient,
                                                    hostView.ConfigManager.StorageSystem);
         HostNasVolumeUserInfo nfsUserInfo = null;
         try
         {
            // Without force, an existing user with the same name is an error; with force,
            // SetNFSUser runs anyway. An existing user with a different name never blocks the
            // call.
            if (!force)
            {
               HostNasVolumeUserInfo existingNfsUserInfo = hostStorageSys.QueryNFSUser();

               if (existingNfsUserInfo != null &&
                  existingNfsUserInfo.User == Username)
               {
                  throw new VimException("Storage_Impl_NfsServiceImpl_NfsUserWithSameNameExists",
                                              ErrorCategory.InvalidArgument,
                                              string.Format(Strings.Storage_Impl_NfsServiceImpl_NfsUserWithSameNameExists,
                                                               Username, hostView.Name
                                                            )
                                          );
               }
            }

            // An empty password throws the SDK VimException, which is not the EvteTo.Vim type
            // caught below, so it propagates unchanged.
            string hostPwd = ValidatePassword(password);

            hostStorageSys.SetNFSUser(Username, hostPwd);
            // Re-querying returns the name the host actually stored, and that name goes into the
            // result.
            nfsUserInfo = hostStorageSys.QueryNFSUser();
         }
         catch (EvteTo.Vim.VimException e)
         {
            // Only raw server faults are converted here; the duplicate-name error thrown above
            // passes through as is.
            throw _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorCreatingNfsUser", e);
         }

         // The distinguished name is built from the connection id, "VMHost" and the host id, so
         // the returned user points at a lazily resolved host object.
         VMHostInterop hostInterop = _client.VIClient.MoService.GetSmartLazyMo<VMHostInterop>(
            DistinguishedName.AppendRdn(_client.VIClient.ConnectionId,
                                        "VMHost",
                                        hostId));

         return new NfsUserImpl(nfsUserInfo.User, hostInterop,
                                _client.VIClient.ConnectionId);
      }

      /// <summary>
      /// Sets the password on a host for an existing NFS user
      /// </summary>
      /// <param name="password">New password</param>
      /// <param name="nfsUsers">An array of type NfsUser</param>
      /// <returns>NfsUser</returns>
      public IEnumerable<NfsUserInterop> SetNfsUser(NfsUserInterop[] nfsUsers,
                                                    SecureString password)
      {
         List<NfsUserInterop> ret = new List<NfsUserInterop>();
         // The password is checked once, before the loop, so an empty password fails the whole
         // call before any host is touched.
         string hostPwd = ValidatePassword(password);
         string dnPrefix = _client.VIClient.ConnectionId;

         // Each element is cast to NfsUser, so an element of another NfsUserInterop type raises an
         // InvalidCastException.
         foreach (NfsUser nfsUser in nfsUsers)
         {
            string hostId = nfsUser.VMHost.Id;
            var hostView = (HostSystem)_client.StorageVimClient.GetView(
                                  MoHelper.ConvertToViNetMoRef(hostId));
            try
            {
               // Validation
               ValidateHostForNfsUserOperation(hostView);
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
               // A host without a storage system or Active Directory is reported and skipped, and
               // the remaining users are still processed.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               continue;
            }

            var hostStorageSys = new HostStorageSystem(_client.StorageVimClient,
                                                   hostView.ConfigManager.StorageSystem);
            HostNasVolumeUserInfo nfsInfo = null;
            try
            {
               HostNasVolumeUserInfo existingNfsUserInfo = hostStorageSys.QueryNFSUser();

               // The password change takes no user name, so the name is compared first; on a
               // mismatch or a missing user, the host is reported and left unchanged.
               if (existingNfsUserInfo == null ||
                  existingNfsUserInfo.User != nfsUser.Username)
               {
                  string errMsg = string.Format(Strings.Storage_Impl_NfsServiceImpl_NfsUserDoesNotExist, nfsUser.Username, hostView.Name);

                  var vmException = new VimException("Storage_Impl_NfsServiceImpl_NfsUserDoesNotExist",
                                                      ErrorCategory.InvalidArgument, errMsg);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
                  continue;
               }

               hostStorageSys.ChangeNFSUserPassword(hostPwd);

               nfsInfo = hostStorageSys.QueryNFSUser();
            }
            catch (EvteTo.Vim.VimException e)
            {
               // The converted error is cast to the SDK VimException so the error service can
               // process it, and processing continues with the next user.
               var vmException = (VimException)_client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorConfiguringNfsUser", e);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
               continue;
            }
            // Reuses the caller's VMHost object rather than building a new lazy one.
            NfsUserImpl nfsOutput = new NfsUserImpl(nfsInfo.User, nfsUser.VMHost, dnPrefix);
            ret.Add(nfsOutput);
         }
         return ret;
      }

      /// <summary>
      /// Gets a nfs user on ESX host
      /// </summary> 
      /// <param name="Usernames">One or more user names</param>
      /// <param name="hosts">One or more ESX Hosts</param>
      /// <returns>List of NFS users</returns>
      public IEnumerable<NfsUserInterop> GetNfsUser(string[] Usernames, VMHostInterop[] hosts)
      {
         // A null hosts argument means every host under the root folder; an empty array yields no
         // views and therefore a null result.
         IEnumerable<HostSystem> hostViews = (hosts == null) ?
                                             GetAllHostViews() : GetHostViews(hosts);

         List<NfsUserInterop> nfsList = new List<NfsUserInterop>();
         string dnPrefix = _client.VIClient.ConnectionId;

         foreach (HostSystem hostView in hostViews)
         {
            // Unlike the other operations, listing does not throw here: hosts without a storage
            // system are reported, and hosts outside Active Directory are skipped silently.
            if (hostView.ConfigManager == null || hostView.ConfigManager.StorageSystem == null)
            {
               var vmException = new VimException("Storage_Impl_NfsServiceImpl_NoNfsManager",
                                 ErrorCategory.InvalidArgument,
                                 string.Format(Strings.Storage_Impl_NfsServiceImpl_NoNfsManager, hostView.Name));
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
            }
            else
            {
               if (IsHostInAdDomain(hostView))
               {
                  var hostStorageSys = new HostStorageSystem(_client.StorageVimClient,
                                                    hostView.ConfigManager.StorageSystem);
                  HostNasVolumeUserInfo nfsInfo = null;
                  try
                  {
                     nfsInfo = hostStorageSys.QueryNFSUser();
                  }
                  catch (EvteTo.Vim.VimException e)
                  {
                     var vmException = (VimException)_client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorRetrievingNfsUser", e);
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
                     continue;
                  }
                  // A null result means the host has no NFS user configured, so nothing is added.
                  if (nfsInfo != null)
                  {
                     // The host id comes from the view's MoRef, because no caller-supplied host
                     // object exists when all hosts are listed.
                     string hostId = MoHelper.ConvertToStringId(((ViewBase)hostView).MoRef);
                     VMHostInterop hostInterop = _client.VIClient.MoService.GetSmartLazyMo<VMHostInterop>(
                  DistinguishedName.AppendRdn(dnPrefix,
                                              "VMHost",
                                              hostId));

                     NfsUserImpl nfsInterop = new NfsUserImpl(nfsInfo.User, hostInterop, dnPrefix);
                     nfsList.Add(nfsInterop);
                  }
               }
            }
         }
         // When no host has a user, the method returns null rather than an empty sequence, while
         // filtering a non-empty list can still yield an empty result.
         if (nfsList.Count > 0)
         {
            IEnumerable<NfsUserInterop> resultList = nfsList;
            // If one or more Usernames were provided then filter the set of results.
            if (Usernames != null)
            {
               // The filter runs only after all hosts are queried, matching the given names
               // against each result's Username property.
               resultList = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(nfsList, "Username", Usernames, true);
            }
            return resultList;
         }
         return null;
      }

     /// <summary>
     /// Remove NFS user from hosts
     /// </summary>
     /// <param name="nfsUsers">List of NFS users</param>
     public void RemoveNfsUser(NfsUserInterop[] nfsUsers)
     {
         // The same cast rule as in SetNfsUser applies: every element must be an NfsUser.
         foreach (NfsUser nfsUser in nfsUsers)
         {
            string hostId = nfsUser.VMHost.Id;
            var hostView = (HostSystem)_client.StorageVimClient.GetView(
                                    MoHelper.ConvertToViNetMoRef(hostId));

            try
            {
               // Validation
               ValidateHostForNfsUserOperation(hostView);
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
               continue;
            }

            var hostStorageSys = new HostStorageSystem(_client.StorageVimClient,
                                                 hostView.ConfigManager.StorageSystem);

            try
            {
               var existingNfsUserInfo = hostStorageSys.QueryNFSUser();
               // ClearNFSUser also takes no name, so removal proceeds only when the host's current
               // user matches the requested one; otherwise the mismatch is reported and the host
               // skipped.
               if (existingNfsUserInfo == null || existingNfsUserInfo.User != nfsUser.Username)
               {
                  string errMsg = string.Format(Strings.Storage_Impl_NfsServiceImpl_NfsUserDoesNotExist, nfsUser.Username, hostView.Name);
                  
                  var vmException = new VimException("Storage_Impl_NfsServiceImpl_NfsUserDoesNotExist",
                                                      ErrorCategory.InvalidArgument, errMsg);
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
                  continue;
               }
               hostStorageSys.ClearNFSUser();

            }
            catch (EvteTo.Vim.VimException e)
            {
               // No continue is needed here because the conversion is the last step of the loop
               // body.
               var vmException = (VimException)_client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorRemovingNfsUser", e);
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vmException);
            }      
         }
     }
     /// <summary>
     /// Turns the SecureString into a plain string for the host calls and rejects null or empty
     /// values with an InvalidArgument VimException.
     /// </summary>
     internal string ValidatePassword(SecureString password)
     {  
        // Convert the SecureString value to a String
        string hostPwd = EvteTo.VimAutomation.Sdk.Util10.CommonUtil.ConvertSecureStringToString(password);

        // Checks whether a string is null or empty.
        if (string.IsNullOrEmpty(hostPwd))
        {
           throw new VimException("Storage_Impl_NfsServiceImpl_PasswordIsNullorEmpty",
                                  ErrorCategory.InvalidArgument,
                                  string.Format(Strings.Storage_Impl_NfsServiceImpl_PasswordIsNullorEmpty));

                                                                      
        }

        return hostPwd;
     }

     /// <summary>
     /// Checks run in order, so a host lacking a storage system reports that error before any
     /// Active Directory check. hostView must be non-null, because its Name is read for the
     /// message.
     /// </summary>
     internal void ValidateHostForNfsUserOperation(HostSystem hostView)
     {
        // Validation
        if (hostView.ConfigManager == null || hostView.ConfigManager.StorageSystem == null)
        {
           throw new VimException("Storage_Impl_NfsServiceImpl_NoNfsManager",
                                   ErrorCategory.InvalidArgument,
                                   string.Format(Strings.Storage_Impl_NfsServiceImpl_NoNfsManager, hostView.Name));
        }

        if (!IsHostInAdDomain(hostView))
        {
           throw new VimException("Storage_Impl_NfsServiceImpl_HostNotInADdomain",
                                   ErrorCategory.InvalidArgument,
                                   string.Format(Strings.Storage_Impl_NfsServiceImpl_HostNotInADdomain, hostView.Name));
        }
     }

     /// <summary>
     /// Returns the Enabled flag of the first authentication store whose exact runtime type is
     /// HostActiveDirectoryInfo (subclasses do not match), or false when there is none. For
     /// example, stores [local, disabled AD] give false.
     /// </summary>
     internal bool IsHostInAdDomain(HostSystem hostView)
     {
        foreach (HostAuthenticationStoreInfo authStore in hostView.Config.AuthenticationManagerInfo.AuthConfig)
        {
           if (authStore.GetType() == typeof(HostActiveDirectoryInfo))
           {
              return authStore.Enabled;
           }
        }

        return false;
     }

     /// <summary>
     /// Searches from the root folder with no filter, and any failure is converted with an error id
     /// for host retrieval.
     /// </summary>
     internal IEnumerable<HostSystem> GetAllHostViews()
     {
        List<EntityViewBase> entities;
        try
        {
           entities = _client.StorageVimClient.FindEntityViews(typeof(HostSystem),
                     _client.StorageVimClient.ServiceContent.RootFolder, null, null);
        }
        catch (Exception e)
        {
           throw _client.VIClient.ErrorService.
                  ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorRetrievingHostViews", e);
        }

        // Cast is deferred, so an entity that is not a HostSystem would only fail during later
        // enumeration.
        return entities.Cast<HostSystem>();
     }

     /// <summary>
     /// Fetches one view per host in input order. A failure on any host aborts the whole call,
     /// unlike the per-host skipping in the calling methods.
     /// </summary>
     internal IEnumerable<HostSystem> GetHostViews(VMHostInterop[] hosts)
     {
        List<HostSystem> viewList = new List<HostSystem>();
        try
        {
           foreach (VMHostInterop host in hosts)
           {
              string hostId = host.Id;
              var hostView = (HostSystem)_client.StorageVimClient.GetView(
                                                        MoHelper.ConvertToViNetMoRef(hostId));
              viewList.Add(hostView);
           }
        }
        catch (Exception e)
        {
           throw _client.VIClient.ErrorService.
               ConvertRawServerException("Storage_Impl_NfsServiceImpl_ErrorRetrievingHostViews", e);
        }

        return viewList;
     }

   }
}
