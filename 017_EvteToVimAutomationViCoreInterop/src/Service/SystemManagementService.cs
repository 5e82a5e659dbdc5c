using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Account;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Profile;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Profile;
using EvteTo.VimAutomation.ViCore.Interop.V1.PermissionManagement;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Interface for service classes that provide services for configuration of
   /// roles, privileges and permissions.
   /// </summary>
   public interface SystemManagementService
   {
      #region GetVIAccount

      /// <summary type="methods">
      /// Retrieves the properties of VIAccount
      /// </summary>
      /// <param name="accountFullNameList">IDs of users and/or groups</param>
      /// <param name="users">Switch for users</param>
      /// <param name="groups">Switch for groups</param>
      /// <returns>Array of VIAccount</returns>
      VIAccountInterop[] GetVIAccount(string[] accountFullNameList,
                                      bool users, bool groups);

      #endregion

      /// <summary>
      /// Retrieves accounts by the same kind of full-name list that GetVIAccount takes, but without
      /// the users and groups switches, so the caller cannot narrow the result to only users or
      /// only groups. The name suggests both kinds come back, but this contract shows no such rule,
      /// so an implementation has to define what it returns and what an empty or null list means.
      /// </summary>
      VIAccountInterop[] GetAllVIAccounts(string[] accountFullNameList);

      /// <summary>
      /// This overload of GetVIAccount scopes the lookup to a domain and takes plain IDs rather
      /// than full account names. Callers should not assume an ID that is valid here also works in
      /// the full-name overload above, since the two lists are passed separately. The users and
      /// groups switches have the same meaning as in that overload, and the contract leaves open
      /// what happens when both are false.
      /// </summary>
      VIAccountInterop[] GetVIAccount(string domain, string[] idList, bool users, bool groups);

      #region GetVmHostAccount

      /// <summary>
      /// Retrieves the properties of an existent host group account
      /// </summary>
      /// <param name="idList">Array with names of the host group accounts</param>
      /// <returns>Array of host group account interop objects</returns>
      HostGroupAccountInterop[] GetVmHostGroupAccount(string[] idList);

      /// <summary>
      /// Retrieves the properties of an existent host user account
      /// </summary>
      /// <param name="idList">Array with names of the host user accounts</param>
      /// <returns>Array of host user account interop objects</returns>
      HostUserAccountInterop[] GetVmHostUserAccount(string[] idList);

      #endregion 

      #region NewVmHostAccount

      /// <summary>
      /// Creates a new user account on host
      /// </summary>
      /// <param name="id">Account Id</param>
      /// <param name="password">Account password</param>
      /// <param name="description">Account description</param>
      /// <param name="groupList">List of user's groups</param>
      /// <param name="grantShellAccess">Permits or denies SSH login</param>
      /// <returns>Interop object that represents the user account.</returns>
      [Obsolete("'GrantShellAccess' parameter is obsolete and is being ignored since ESXi version 5.1." +
         "Use the overload that lacks this parameter.")]
      HostUserAccountInterop NewVmHostUserAccount(string id,
            string password, string description,
            string[] groupList, bool grantShellAccess);

      /// <summary>
      /// Creates a new user account on host
      /// </summary>
      /// <param name="id">Account Id</param>
      /// <param name="password">Account password</param>
      /// <param name="description">Account description</param>
      /// <param name="groupList">List of user's groups</param>
      /// <returns>Interop object that represents the user account.</returns>
      HostUserAccountInterop NewVmHostUserAccount(string id,
            string password, string description,
            string[] groupList);

      /// <summary>
      /// Creates a new group account on host
      /// </summary>
      /// <param name="id">Account Id</param>
      /// <param name="password">Account password</param>
      /// <param name="description">Account description</param>
      /// <param name="userList">List of user's groups</param>
      /// <returns>Interop object that represents the group account.</returns>
      HostGroupAccountInterop NewVmHostGroupAccount(string id,
            string password, string description,
            string[] userList);

      #endregion NewVmHostAccount

      #region SetVmHostAccount

      /// <summary>
      /// Modifies an existing user account on host
      /// </summary>
      /// <param name="userAccount">existing user account Interop object, whose 
      /// properties could be changed.</param>
      /// <param name="password">new password of the user account</param>
      /// <param name="description">new description of the user account</param>
      /// <param name="assignGroupList">assign list of user's groups</param>
      /// <param name="unassignGroupList">unassign list of user's groups</param>
      /// <param name="grantShellAccess">Permits or denies SSH login</param>
      /// <returns>Interop object that represents the user account.</returns>
      [Obsolete("'GrantShellAccess' parameter is obsolete and is being ignored since ESXi version 5.1." +
         "Use the overload that lacks this parameter.")]
      HostUserAccountInterop SetVmHostUserAccount(
         HostUserAccountInterop userAccount,
         string password, string description,
         string[] assignGroupList, string[] unassignGroupList,
         bool? grantShellAccess);

      /// <summary>
      /// Modifies an existing user account on host
      /// </summary>
      /// <param name="userAccount">existing user account Interop object, whose 
      /// properties could be changed.</param>
      /// <param name="password">new password of the user account</param>
      /// <param name="description">new description of the user account</param>
      /// <param name="assignGroupList">assign list of user's groups</param>
      /// <param name="unassignGroupList">unassign list of user's groups</param>
      /// <returns>Interop object that represents the user account.</returns>
      HostUserAccountInterop SetVmHostUserAccount(
         HostUserAccountInterop userAccount,
         string password, string description,
         string[] assignGroupList, string[] unassignGroupList);

      /// <summary>
      /// Modifies an existing group account on host
      /// </summary>
      /// <param name="groupAccount">existing Host group account Interop object,whose 
      /// properties could be changed.</param>
      /// <param name="assignUserList">assign user list of group</param>
      /// <param name="unassignUserList">unassign user list of group</param>
      /// <returns>Interop object that represents the group account.</returns>
      HostGroupAccountInterop SetVmHostGroupAccount(
         HostGroupAccountInterop groupAccount,
         string[] assignUserList, string[] unassignUserList);

      #endregion SetVmHostAccount

      #region RemoveHostAccount

      /// <summary>
      /// Removes a host user/group account
      /// </summary>
      /// <param name="hostAccount">Specific host account interop object to be removed</param>
      void RemoveHostAccount(HostAccountInterop hostAccount);

      #endregion

      #region Set-VMHostSnmp

      /// <summary>
      /// Sets the SNMP settings.
      /// </summary>
      /// <param name="hostSnmp">The SNMP info.</param>
      /// <param name="enabled">Flag indicating whether SNMP is enabled.</param>
      /// <param name="port">The port.</param>
      /// <param name="readOnlyCommunity">The read only community string.</param>
      /// <param name="readOnlyCommunitySpecified">Whether the read only community is specified.</param>
      /// <param name="targetCommunity">The target community to be set.</param>
      /// <param name="targetPort">The target port.</param>
      /// <param name="targetHost">The target host name.</param>
      /// <param name="trapTargetToRemove">The trap to be removed.</param>
      /// <param name="remove">Whether to remove a trap.</param>
      /// <returns> It contains the instances of HostSnmpImpl objects.</returns>
      VmHostSnmpInterop SetVmHostSnmp(
         VmHostSnmpInterop hostSnmp,
         bool? enabled,
         int? port,
         string[] readOnlyCommunity, bool readOnlyCommunitySpecified,
         string targetCommunity,
         int? targetPort,
         string targetHost,
         TrapTargetInterop trapTargetToRemove,
         bool remove);

      #endregion Set-VMHostSnmp

      #region Get-VMHostSnmp

      /// <summary>
      /// Gets the SNMP configuration for a set of hosts.
      /// </summary>
      /// <param name="host"> The host objects.</param>
      /// <returns> HostSnmpImpl objects.</returns>
      VmHostSnmpInterop GetVmHostSnmp(VMHostInterop host);

      #endregion Get-VMHostSnmp

      #region TestVMHostSnmp

      /// <summary>
      /// Sends a warm start trap from the vCenter server to the trap targets indicating
      /// that the SNMP configuration has changed.
      /// </summary>
      /// <param name="hostSnmp">The SNMP info.</param>
      /// <returns>It contains the instances of HostSnmpImpl objects.</returns>
      VmHostSnmpInterop TestVmHostSnmp(VmHostSnmpInterop hostSnmp);

      #endregion TestVMHostSnmp

      #region Get-VMHostService

      /// <summary>
      /// Gets the services running on specified hosts.
      /// </summary>
      /// <param name="host">The VMHost id list.</param>
      /// <param name="refresh">if set to <c>true</c> the state of the service is refreshed from the server before it is returned to the cmdlet.</param>
      /// <returns>Interop object that represents the host system services.</returns>
      HostServiceInterop[] GetVMHostService(VMHostInterop host, bool refresh);

      #endregion Get-VMHostService

      #region Set-VMHostService

      /// <summary>
      /// Changes the service startup policy for the specified host.
      /// </summary>
      /// <param name="hostService">The host service id.</param>
      /// <param name="policy">The startup policy of the service.</param>
      /// <returns>An instance of the HostService class representing the changed 
      /// service.</returns>
      HostServiceInterop SetVMHostService(HostServiceInterop hostService, EvteTo.VimAutomation.ViCore.Types.V1.Host.HostServicePolicy policy);

      #endregion Set-VMHostService

      #region Start-VMHostService

      /// <summary>
      /// Starts the specified services on the specified host
      /// </summary>
      /// <param name="hostService">The service id.</param>
      /// <returns>An Interop object representing the started service.</returns>
      HostServiceInterop StartVMHostService(HostServiceInterop hostService);

      #endregion Start-VMHostService

      #region Stop-VMHostService

      /// <summary>
      /// Stops the specified services on the specified host
      /// </summary>
      /// <param name="hostService">The service id.</param>
      /// <returns>An Interop object representing the stopped service.</returns>
      HostServiceInterop StopVMHostService(HostServiceInterop hostService);

      #endregion Stop-VMHostService

      #region Restart-VMHostService

      /// <summary>
      /// Restarts the specified services on the specified host
      /// </summary>
      /// <param name="hostService">The service id.</param>
      /// <returns>An Interop object representing the restarted service.</returns>
      HostServiceInterop RestartVMHostService(HostServiceInterop hostService);

      #endregion Restart-VMHostService

      #region Get-VMHostFirmware

      /// <summary>
      /// Retrieves the firmware information for a specified host.
      /// </summary>
      /// <param name="host">The uniquely identifying ID of a host.</param>
      /// <returns>An Interop object containing the host firmware information.</returns>
      HostFirmwareInterop GetVmHostFirmware(VMHostInterop host);

      #endregion Get-VMHostFirmware


      #region Backup-VMHostFirmware

      /// <summary>
      /// Backups the host configuration.
      /// </summary>
      /// <param name="host">The Uid of the host.</param>
      /// <param name="destinationPath">The destination path.</param>
      /// <returns>An instance of HostFirmwareImpl containing the host firmware information.</returns>
      HostFirmwareBundleInterop BackupVmHostFirmware(
          VMHostInterop host,
          string destinationPath);

      #endregion Backup-VMHostFirmware


      #region Reset-VMHostFirmware

      /// <summary>
      /// Resets the firmware to the factory settings for a specified host.
      /// </summary>
      /// <param name="host">The Uid of the host.</param>
      /// <returns>An instance of HostFirmwareImpl containing the host firmware information.</returns>
      HostFirmwareInterop ResetVmHostFirmware(VMHostInterop host);


      #endregion Reset-VMHostFirmware

      #region Restore-VMHostFirmware

      /// <summary>
      /// Restores the host configuration.
      /// </summary>
      /// <param name="host">The Uid of the host.</param>
      /// <param name="force">Specified to automatically put the host into maintenance 
      /// mode without prompting for confirmation.</param>
      /// <param name="sourcePath">The source path.</param>
      /// <param name="hostUser">The host user.</param>
      /// <param name="hostPassword">The host password.</param>
      /// <returns>An instance of HostFirmwareImpl containing the host firmware information.</returns>
      HostFirmwareInterop RestoreVmHostFirmware(
          VMHostInterop host,
          bool force,
          string sourcePath,
          string hostUser,
          SecureString hostPassword);

      #endregion Restore-VMHostFirmware

      #region Get-VMHostModule

      /// <summary>
      /// Gets the VMHostModul objects
      /// </summary>
      /// <param name="vmHost">The Uid of the host.</param>
      /// <param name="nameList">The Names of the VMHostAccount objects</param>
      /// <returns>It contains instances of VMHostModuleImpl objects.</returns>
      IEnumerable<VmHostModuleInterop> GetVmHostModule(VMHostInterop vmHost, string[] nameList);

      #endregion Get-VMHostModule

      #region Set-VMHostModule

      /// <summary>
      /// Updates the properties of the specified host module.
      /// </summary>
      /// <param name="hostModule">The host module id.</param>
      /// <param name="options">A list of options that will be sent to the module.</param>
      /// <returns>The updated host module.</returns>
      VmHostModuleInterop SetVmHostModule(VmHostModuleInterop hostModule, string options);

      #endregion Set-VMHostModule

      #region Get-VMHostNtpServer

      /// <summary>
      /// Gets the list of servers from which this host can synchronize time.
      /// </summary>
      /// <param name="vmHost">The uniquely identifying ID of the host.</param>
      /// <returns>The URL of each NTP server to obtain time from.</returns>
      string[] GetVmHostNtpServer(VMHostInterop vmHost);

      #endregion Get-VMHostNtpServer

      #region Add-VMHostNtpServer

      /// <summary>
      /// Adds servers to the list of servers from which a host can synchronize time.
      /// </summary>
      /// <param name="name">A string of NTP servers to add to the host. Each NTP server 
      /// should be an IP address or a fully qualified domain name.</param>
      /// <param name="vmHost">A host on which to add NTP servers.</param>
      /// <returns>The updated list of NTP servers to obtain time from.</returns>
      string[] AddVmHostNtpServer(string[] name, VMHostInterop vmHost);

      #endregion Add-VMHostNtpServer

      #region Remove-VMHostNtpServer

      /// <summary>
      /// Removes servers from the list of servers from which this host can 
      /// synchronize time.
      /// </summary>
      /// <param name="name">An array of NTP servers to be removed from the 
      /// host.
      ///          Each NTP server should be an IP address or a fully
      ///          qualified domain name.
      /// </param>
      /// <param name="vmHost">A host from which to remove NTP servers.</param>
      void RemoveVmHostNtpServer(string[] name, VMHostInterop vmHost);

      #endregion Remove-VMHostNtpServer

      #region Get-VMHostAdvancedConfiguration

      /// <summary>
      /// Gets the advanced configuration options of the specified hosts.
      /// </summary>
      /// <param name="vmHostId">The VmHost ID.</param>
      /// <param name="name">The option names.</param>
      /// <returns>A hash of host advanced configuration settings. The hash key value 
      /// is the option name and the hash value  is the option value.</returns>
      Hashtable GetVmHostAdvancedConfiguration(string vmHostId, string[] name);

      #endregion Get-VMHostAdvancedConfiguration

      #region Set-VMHostAdvancedConfiguration

      /// <summary>
      /// Modifies the advanced configuration options of the specified hosts.
      /// </summary>
      /// <param name="vmHostId">The VmHost ID.</param>
      /// <param name="name">The option name.</param>
      /// <param name="value">The option value.</param>
      void SetVmHostAdvancedConfiguration(string vmHostId, string name, object value);

      #endregion Set-VMHostAdvancedConfiguration

      #region SetVMHostFirewallDefaultPolicy

      /// <summary>
      /// Sets the default firewall policy
      /// </summary>
      /// <param name="hostID">The host ID</param>
      /// <param name="incomingEnabled">Specify whether to allow incoming connections or not.
      /// If null this parameter will not be changed.</param>
      /// <param name="outgoingEnabled">Specify whether to allow outgoing connections or not.
      /// If null this parameter will not be changed.</param>
      /// <returns>The firewall policy specified by the user with the default vlaues applied.</returns>
      VMHostFirewallDefaultPolicyInterop SetVMHostFirewallDefaultPolicy(
         string hostID,
         bool? incomingEnabled,
         bool? outgoingEnabled);

      #endregion SetVMHostFirewallDefaultPolicy

      #region GetVMHostFirewallDefaultPolicy

      /// <summary>
      /// Gets the VMHostFirewallDefaultPolicy object of the specified host
      /// </summary>
      /// <param name="hostId">The ID of the host</param>
      /// <returns>A VMHostFirewallDefaultPolicy object instance containing the firewall options of the specified host</returns>
      VMHostFirewallDefaultPolicyInterop GetVMHostFirewallDefaultPolicy(string hostId);

      #endregion GetVMHostFirewallDefaultPolicy

      #region Get-VMHostFirewallException

      /// <summary>
      /// Gets all VMHostFirewallException objects
      /// </summary>
      /// <param name="host">ID of the host from which the exceptions are fetched</param>
      /// <param name="name">The names of the exceptions to be returned</param>
      /// <param name="port">The ports of the exceptions to be returned</param>
      /// <param name="enabled">Returns only the exception whose Enabled state is the 
      /// one this parameter is set to - Enabled or Disabled</param>
      /// <returns>A list of VMHostFirewallException objects</returns>
      List<VMHostFirewallException> GetVMHostFirewallExceptions(
         VMHostInterop host, string[] name, int[] port, bool? enabled);

      #endregion Get-VMHostFirewallException

      #region Set-VMHostFirewallException

      /// <summary>
      /// Sets a new firewall exception state so it is enabled or disabled
      /// </summary>
      /// <param name="firewallException">The firewall exception to be modified</param>
      /// <param name="enabled">Specifies whether to enable or disable the firewall exception</param>
      /// <returns>The firewall exception with the new state</returns>
      VMHostFirewallException SetVMHostFirewallException(
         VMHostFirewallException firewallException, bool enabled);

      #endregion Set-VMHostFirewallException


      #region Get-VMHostSysLogServer

      /// <summary>
      /// Returns the syslog server name of the VM host
      /// </summary>
      /// <param name="host">The VM host for which to return the syslog server name</param>
      /// <returns>The syslog server name of the host</returns>
      [Obsolete("This method is deprecated. Use GetVmHostSysLogServerEx instead.")]
      NamedIPEndPoint GetVmHostSysLogServer(VMHostInterop host);

      /// <summary>
      /// Returns the list of syslog servers of the VM host
      /// </summary>
      /// <param name="host">The VM host for which to return the syslog servers</param>
      /// <returns>The array of syslog servers for the host</returns>
      NamedIPEndPoint[] GetVmHostSysLogServerEx(VMHostInterop host);

      #endregion


      #region Set-VMHostSysLogServer

      /// <summary>
      /// Returns the syslog server name of the VM host
      /// </summary>
      /// <param name="host">The VM host for which to set the syslog server name</param>
      /// <param name="sysLogServer">The syslog server name for the host</param>
      /// <returns>The syslog server name of the host</returns>
      [Obsolete("This method is deprecated. Use SetVmHostSysLogServer instead.")]
      NamedIPEndPoint SetVmHostSysLogServer(VMHostInterop host, NamedIPEndPoint sysLogServer);

      /// <summary>
      /// Returns the syslog server name of the VM host
      /// </summary>
      /// <param name="host">The VM host for which to set the syslog server name</param>
      /// <param name="sysLogServer">The syslog servers for the host</param>
      /// <returns>The syslog server name of the host</returns>
      NamedIPEndPoint[] SetVmHostSysLogServerEx(VMHostInterop host, NamedIPEndPoint[] sysLogServer);

      #endregion

      #region GetVMHostProfile

      /// <summary>
      /// Gets VMHostProfileImpl object, related to the specified VmHostProfileResult
      /// object or host
      /// </summary>
      /// <param name="name">The user-defined names for the host profiles</param>
      /// <param name="id">The user-defined host profiles UUIDs</param>
      /// <param name="description">The descriptions of the host profiles</param>
      /// <param name="entityList">Objects, associated with the host profiles</param>
      /// <param name="referenceHostList">Hosts, related to the host profiles</param>
      /// <returns>A list of VmHostProfileResult objects</returns>
      IEnumerable<VMHostProfileInterop> GetVMHostProfile(
         IList<string> name, ICollection<string> id, IList<string> description,
         IList<VIObjectInterop> entityList, IList<VMHostInterop> referenceHostList);

      #endregion GetVMHostProfile


      #region NewVMHostProfile

      /// <summary>
      /// Creates a new host profile, related to the input host
      /// </summary>
      /// <param name="name">Name of the host profile</param>
      /// <param name="description">Description of the host profile</param>
      /// <param name="referenceHost">Host, which is being used as a base for creating
      /// of host profile</param>
      /// <param name="compatibilityMode">Indicates compatibility mode on the host profile</param>
      VMHostProfileInterop NewVMHostProfile(string name, string description, 
         VMHostInterop referenceHost, bool compatibilityMode);

      #endregion

      #region SetVMHostProfile

      /// <summary>
      /// Modifies properties of the host profile
      /// </summary>
      /// <param name="profile">The profile that needs to be modified</param>
      /// <param name="name">The new name of the profile</param>
      /// <param name="description">The new description of the profile. In order
      /// to remove the description of the profile use empty string</param>
      /// <param name="referenceHost">The new reference host of the profile.
      /// In order to remove the reference host use empty string</param>
      /// <returns>The updated host profile</returns>
      VMHostProfileInterop SetVMHostProfile(
         VMHostProfileInterop profile, string name, string description, 
         VMHostInterop referenceHost);

      #endregion SetVMHostProfile


      #region RemoveVMHostProfile

      /// <summary>
      /// Deletes a host profiles
      /// </summary>
      /// <param name="profile">The host profile which should be deleted</param>
      void RemoveVMHostProfile(VMHostProfileInterop profile);

      #endregion


      #region ApplyHostProfile

      /// <summary>
      /// Applies a host profile to the specified host
      /// </summary>
      /// <param name="vmHost">The uniquely identifying ID of the host that will 
      /// have the profile applied to it.</param>
      /// <param name="hostProfile">The uniquely identifying ID of the profile that 
      /// should be applied to the host.</param>
      /// <param name="variableList">A list of the variables that the host profile uses. 
      /// The hashtable key value is the variable name and the hashtable value is the
      /// variable value. Use  Get-VMHostWithCustomization to determine which variables may
      /// be passed in to this cmdlet.</param>
      /// <param name="applyOnly">Apply the host profile without executing the customization 
      /// tasks.</param>
      /// <param name="isRequestedAsync">If set to true the access to the method must be async. 
      /// Otherwise the metod is executed in synchronized mode.</param>
      /// <returns></returns>
      TaskInterop ApplyVMHostProfile(
         VMHostInterop vmHost,
         VMHostProfileInterop hostProfile,
         Hashtable variableList,
         bool applyOnly,
         bool isRequestedAsync);

      #endregion

      #region TestVMHostProfileCompliance

      /// <summary>
      /// Tests a host for compliance with its attached host profile
      /// </summary>
      /// <param name="vmHost">The host to be tested</param>
      /// <param name="hostProfile">The host profile used for the purpose of testing</param>
      /// <param name="useCache">Boolean value indicating whether to use cache when doing
      /// the testing</param>
      /// <returns>The results of the compliance test</returns>
      VMHostProfileIncomplianceInterop[] TestVMHostProfileCompliance(
         VMHostInterop vmHost, VMHostProfileInterop hostProfile, bool useCache);

      #endregion

      #region AssociateVMHostProfile

      /// <summary>
      /// Associates a host profile with a cluster/host/VM
      /// </summary>
      /// <param name="entity"> Specifies the entity which needs to be associated with a profile.</param>
      /// <param name="hostProfile">The profile that will be associated with the specified entity.</param>
      void AssociateVMHostProfile(VIObjectInterop entity, VMHostProfileInterop hostProfile);

      #endregion

      #region AssociateVMHostProfileAsync

      /// <summary>
      /// Asynchronously associates a host profile with a cluster/host/VM
      /// </summary>
      /// <param name="entity"> Specifies the entity which needs to be associated with a profile.</param>
      /// <param name="hostProfile">The profile that will be associated with the specified entity.</param>
      /// <returns>A TaskInterop object representing the association</returns>
      TaskInterop AssociateVMHostProfileAsync(VIObjectInterop entity, VMHostProfileInterop hostProfile);

      #endregion

      #region Export-VMHostProfile

      /// <summary>
      /// Export a host profile locally to a file
      /// </summary>
      /// <param name="filePath">Desired file path of the exported profile</param>
      /// <param name="hostProfile">The host profile</param>
      /// <param name="force">If set, any existing file for the host profile will be overwritten,
      ///  otherwise the method will fail</param>
      /// <returns>The FileInfo of the exported file</returns>
      FileInfo ExportVMHostProfile(string filePath, VMHostProfileInterop hostProfile, bool force);

      #endregion

      #region Import-VMHostProfile

      /// <summary>
      /// Import a host profile locally from a file
      /// </summary>
      /// <param name="filePath">The path to the file from which we will source the host profile from</param>
      /// <param name="name">The user-defined name of the host profile</param>
      /// <param name="description">The description of the profile</param>
      /// <param name="referenceHost">The host to be used as a reference for overriding host-specific information, optional</param>
      /// <returns>The imported host profile</returns>
      VMHostProfileInterop ImportVMHostProfile(string filePath, string name, string description, VMHostInterop referenceHost);

      #endregion

      #region GetVMHostProfileInput

      /// <summary>
      /// Gets the user input needed for the execution of a host profile
      /// </summary>
      /// <param name="vmHost">The host, used for Get-VMHostWithCustomization</param>
      /// <param name="hostProfile">The host profile</param>
      /// <param name="variableList">The provided values for the customization required variables</param>
      /// <param name="inapplicable">Whether to include options not applicable for customization</param>
      /// <returns>An array of required input objects</returns>
      VMHostProfileInputInterop[] GetVMHostProfileInput(
         VMHostInterop vmHost, VMHostProfileInterop hostProfile,
         Hashtable variableList, bool inapplicable);

      #endregion

      #region GetVMHostProfileUserConfiguration

      /// <summary>
      /// Gets the configuration of the specified user
      /// </summary>
      /// <param name="hostProfiles">A list of Host Profiles</param>
      /// <param name="userName">A list of user names</param>
      /// <returns>User configuration for each specified user name</returns>
      IEnumerable<VMHostProfileUserConfigurationInterop> GetVMHostProfileUserConfiguration(
         IList<VMHostProfileInterop> hostProfiles,
         IList<string> userName);

      #endregion GetVMHostProfileUserConfiguration

      #region SetVMHostProfileUserConfiguration

      /// <summary>
      /// Modifies the configuration of the specified user configuration
      /// </summary>
      /// <param name="userConfiguration">A list of user configurations</param>
      /// <param name="passwordPolicy">The new password policy</param>
      /// <param name="password">The new password</param>
      /// <returns>Modified user configuration</returns>
      IEnumerable<VMHostProfileUserConfigurationInterop> SetVMHostProfileUserConfiguration(
         IList<VMHostProfileUserConfigurationInterop> userConfiguration,
         VMHostProfilePasswordPolicy passwordPolicy,
         string password);

      #endregion SetVMHostProfileUserConfiguration


      #region GetVMHostProfileStorageDeviceConfiguration

      /// <summary>
      /// Gets the configuration of the specified device
      /// </summary>
      /// <param name="hostProfiles">A list of Host Profiles</param>
      /// <param name="deviceName">A list of device names</param>
      /// <returns>Device configuration for each specified device name</returns>
      IEnumerable<VMHostProfileStorageDeviceConfigurationInterop> GetVMHostProfileStorageDeviceConfiguration(
         IList<VMHostProfileInterop> hostProfiles, IList<string> deviceName);

      #endregion GetVMHostProfileDeviceConfiguration

      #region SetVMHostProfileStorageConfiguration

      /// <summary>
      /// Modifies the configuration of the specified device configuration
      /// </summary>
      /// <param name="storageDeviceConfiguration">A list of storage device configurations</param>
      /// <param name="deviceStateOn">The ON/OFF device state</param>
      /// <param name="isPerenniallyReserved">PerenniallyReserved status</param>
      /// <param name="isSharedClusterwide">Flag to indicate whether we are sharing cluster wide</param>
      /// <param name="numReqOutstanding">Path Selection Policy Config-NumberRequestOutstanding</param>
      /// <param name="queueFullSampleSize">Size of the sample for bandwidth estimation</param>
      /// <param name="queueFullThreshold">Minimum successful ops before reducing the queue depth</param>
      /// <param name="pspName">Path Selection Policy Name</param>
      /// <param name="configInfo">Configuration info object</param>
      /// <returns>Modified storage device configuration</returns>
      IEnumerable<VMHostProfileStorageDeviceConfigurationInterop> SetVMHostProfileStorageDeviceConfiguration(
         IList<VMHostProfileStorageDeviceConfigurationInterop> storageDeviceConfiguration,
         bool? deviceStateOn, bool? isPerenniallyReserved, bool? isSharedClusterwide,
         int? numReqOutstanding, int? queueFullSampleSize, int? queueFullThreshold,
         string pspName, string configInfo);

      #endregion

      #region GetVMHostStorageConfiguration

      /// <summary>
      /// Gets the image cache configuration of the specified host profiles
      /// </summary>
      /// <param name="hostProfiles">List of VMHostProfiles</param>
      /// <returns>Image cache configuration for each specified host profiles</returns>
      IEnumerable<VMHostProfileImageCacheConfigurationInterop> GetVMHostProfileImageCacheConfiguration(
         IList<VMHostProfileInterop> hostProfiles);

      #endregion

      #region SetVMHostProfileImageCacheConfiguration

      /// <summary>
      /// Modifies the image cache configuration of the specified storage configuration
      /// </summary>
      /// <param name="imageCacheConfiguration">The image cache configuration</param>
      /// <param name="installationType">The installation type</param>
      /// <param name="installationDevice">The installation device</param>
      /// <param name="diskArguments">The disk arguments</param>
      /// <param name="ignoreSsd">Ignore SSD</param>
      /// <param name="overwriteVmfs">Overwrite VMFS</param>
      /// <returns>Modified image cache configuration</returns>
      IEnumerable<VMHostProfileImageCacheConfigurationInterop> SetVMHostProfileImageCacheConfiguration(
         IList<VMHostProfileImageCacheConfigurationInterop> imageCacheConfiguration,
         VMHostProfileInstallationType installationType,
         VMHostProfileInstallationDevice installationDevice,
         string diskArguments, bool ignoreSsd, bool overwriteVmfs);

      #endregion

      #region GetVMHostProfileVmPortGroupConfiguration

      /// <summary>
      /// Gets the configuration of the specified PortGroup
      /// </summary>
      /// <param name="hostProfiles">A list of Host Profiles</param>
      /// <param name="portGroupName">A list of vmPortGroup names</param>
      /// <returns>PortGroup configuration for each specified name</returns>
      IEnumerable<VMHostProfileVmPortGroupConfigurationInterop>
         GetVMHostProfileVmPortGroupConfiguration(
         IList<VMHostProfileInterop> hostProfiles,
         IList<string> portGroupName);

      #endregion GetVMHostProfileVmPortGroupConfiguration

      #region SetVMHostProfileVmPortGroupConfiguration

      /// <summary>
      /// Modifies the configuration of the specified vmPortGroup configuration
      /// </summary>
      /// <param name="vmPortGroupConfiguration">The vmPortGroup configuration</param>
      /// <param name="vSwitchName">The virtual switch name</param>
      /// <param name="vLanId">The vLAN for this PortGroup</param>
      /// <returns>Modified vmPortGroup configuration</returns>
      IEnumerable<VMHostProfileVmPortGroupConfigurationInterop>
         SetVMHostProfileVmPortGroupConfiguration(
         IList<VMHostProfileVmPortGroupConfigurationInterop> vmPortGroupConfiguration,
         string vSwitchName, int? vLanId);

      #endregion

      #region NewVMHostProfileVmPortGroupConfiguration

      /// <summary>
      /// Creates a new PortGroup configuration for the specified host profile
      /// </summary>
      /// <param name="hostProfile">The host profile</param>
      /// <param name="portGroupName">The name of the PortGroup configuration</param>
      /// <param name="vSwitchName">The name of the virtual switch</param>
      /// <param name="vLanId">The vLAN ID for this PortGroup</param>
      /// <returns>New PortGroup configuration</returns>
      VMHostProfileVmPortGroupConfigurationInterop NewVMHostProfileVmPortGroupConfiguration(
                   VMHostProfileInterop hostProfile, string portGroupName, string vSwitchName, int? vLanId);
      
      #endregion NewVMHostProfileVmPortGroupConfiguration

      #region RemoveVMHostProfileVmPortGroupConfiguration

      /// <summary>
      /// Removes the specified PortGroup configuration from the specified host profile
      /// </summary>
      /// <param name="vmPortGroupConfiguration">The PortGroup configuration</param>
      void RemoveVMHostProfileVmPortGroupConfiguration(IList<VMHostProfileVmPortGroupConfigurationInterop> vmPortGroupConfiguration);
      
      #endregion RemoveVMHostProfileVmPortGroupConfiguration

      #region GetVMHostAvailableTimeZone

      /// <summary>
      /// Gets the available timezones for this host.
      /// </summary>
      /// <param name="host">The host.</param>
      /// <param name="nameList">The timezone names list.</param>
      /// <returns>A hash containing the timezone names as a keys and timezone
      /// description as values</returns>
      VMHostTimeZoneInterop[] GetVMHostAvailableTimeZone(VMHostInterop host, string[] nameList);

      #endregion GetVMHostAvailableTimeZone

      #region SetVMHostTimeZone

      /// <summary>
      /// Sets the timezone settings.
      /// </summary>
      /// <param name="host">The host.</param>
      /// <param name="timeZoneKey">The timezone key.</param>
      void SetVMHostTimeZone(VMHostInterop host, string timeZoneKey);

      #endregion SetVMHostTimeZone

      #region InstallPatchFromUserFile

      /// <summary>
      /// Installs one or more patches from the specified file 
      /// </summary>
      /// <param name="host">The host where the patch will be installed.</param>
      /// <param name="patchLocation">The path where the patch is located. The path can be on a remote
      /// server, a user path or a file on a local datastore.</param>
      /// <param name="username">The user account of the remote user server.</param>
      /// <param name="password">The password  for accessing the remote user server.</param>>
      /// <returns>TaskInterop object which represents the query task</returns>
      TaskInterop InstallVMHostPatchFromUserSystem(VMHostInterop host,
         ICollection<string> patchLocation, string username, SecureString password);

      #endregion InstallPatchFromUserFile

      #region InstallPatch

      /// <summary>
      /// Installs one or more patches from the specified file 
      /// </summary>
      /// <param name="host">The host where the patch will be installed.</param>
      /// <param name="patchLocation">The path where the patch is located. The path can be on a remote
      /// server, a user path or a file on a local datastore.</param>
      /// <returns>TaskInterop object which represents the query task</returns>
      TaskInterop InstallVMHostPatch(VMHostInterop host, ICollection<string> patchLocation);

      #endregion InstallPatch

      #region GetVmHostPatch

      /// <summary>
      /// Gets the list of installed patches on the specified host.
      /// </summary>
      /// <param name="host">The Uid of the host.</param>
      /// <returns>A list of an VMHostPatch objects representing the list of patchbundles installed.</returns>
      List<VMHostPatchInterop> GetVmHostPatch(VMHostInterop host);
      #endregion GetVmHostPatch

      #region GetVMHostRoute

      /// <summary>
      /// Gets the VMHostRoute object of the VMHost
      /// </summary>
      /// <param name="vmHostInterop">VMHost from which to retrieve the VMHostRoute</param>
      /// <returns>An array of instance of VMHostRoute</returns>
      VMHostRouteInterop[] GetVMHostRoute(VMHostInterop vmHostInterop);

      #endregion

      #region NewVMHostRoute

      /// <summary>
      /// Creates new VMHostRoute
      /// </summary>
      /// <param name="vmHostInterop">VMHost to which to add a new VMHostRoute</param>
      /// <param name="destination">The network destination of the host route</param>
      /// <param name="gateway">The network gateway of the host route</param>
      /// <param name="prefixLength">The network prefix of the host route</param>
      /// <returns>An instance of the newly added VMHostRoute object</returns>
      VMHostRouteInterop NewVMHostRoute(
         VMHostInterop vmHostInterop, IPAddress destination, IPAddress gateway, int? prefixLength);

      #endregion

      #region SetVMHostRoute

      /// <summary>
      /// Modifies an existing VMHostRoute
      /// </summary>
      /// <param name="vmHostRoute">The VMHostRoute to be updated</param>
      /// <param name="destination">The new network destination of the host route, it can be set to/remain default
      /// if the gateway is specified</param>
      /// <param name="gateway">The new network gateway of the host route, it can be set to/remain default
      /// if the destination is specified</param>
      /// <param name="prefixLength">The network prefix of the host route</param>
      /// <returns>An instance of the VMHostRoute object that was updated</returns>
      VMHostRouteInterop SetVMHostRoute(
         VMHostRouteInterop vmHostRoute, IPAddress destination, IPAddress gateway, int? prefixLength);

      #endregion

     #region RemoveVMHostRoute

      /// <summary>
      /// Removes existing VMHostRoute from a VMHost
      /// </summary>
      /// <param name="route">The VMHostRoute object to be removed</param>
      void RemoveVMHostRoute(VMHostRouteInterop route);

      #endregion

      #region Get-VMHostAuthentication

      /// <summary>
      /// Gets the host's authentication information.
      /// </summary>
      /// <param name="hostUid">VMHost Uid.</param>
      /// <returns>VMHost authentication information.</returns>
      VMHostAuthenticationInterop GetVMHostAuthenticationInfo(string hostUid);
      #endregion Get-VMHostAuthentication

      #region Join-VMHost

      /// <summary>
      /// Joins the specified host to a domain.
      /// </summary>
      /// <param name="hostAuthentication">VMHostAuthentication object to be joined to a domain.</param>
      /// <param name="domainName">Domain name to be joined.</param>
      /// <param name="username">User name.</param>
      /// <param name="password">Password.</param>
      /// <param name="isRequestedAsync">Is requested async.</param>
      /// <returns>Interop object that represents the task being executed.</returns>
      TaskInterop JoinDomain(VMHostAuthenticationInterop hostAuthentication,
         string domainName, string username, SecureString password, bool isRequestedAsync);
      #endregion Join-VMHost

      #region Join-VMHostWithProxy

      /// <summary>
      /// Joins the specified host to a domain.
      /// </summary>
      /// <param name="hostAuthentication">VMHostAuthentication object to be joined to a domain.</param>
      /// <param name="domainName">Domain name to be joined.</param>
      /// <param name="proxy">Proxy.</param>
      /// <param name="isRequestedAsync">Is requested async.</param>
      /// <returns>Interop object that represents the task being executed.</returns>
      TaskInterop JoinDomainWithProxy(VMHostAuthenticationInterop hostAuthentication,
         string domainName, string proxy, bool isRequestedAsync);
      #endregion JoinDomainWithProxy

      #region Leave-VMHost

      /// <summary>
      /// Removes a host from an Active Directory domain.
      /// </summary>
      /// <param name="hostAuthentication">A VMHostAuthenticationImpl object that will be leaved from a domain.</param>
      /// <param name="force">Forces the host removal without remember the authentication information.</param>
      /// <param name="isRequestedAsync">Is requested async.</param>
      /// <returns>Interop object that represents the task being executed.</returns>
      TaskInterop LeaveDomain(VMHostAuthenticationInterop hostAuthentication,
                              bool force, bool isRequestedAsync);
      #endregion Leave-VMHost

      #region Get-AdvancedSetting

      /// <summary>
      /// Retrieves the advanced settings related to the specified entity
      /// </summary>
      /// <param name="entity">Interop object specifying the entity</param>
      /// <param name="name">Filter parameter for narrowing down the results by name</param>
      /// <returns>Interop representation of the found advanced settings</returns>
      AdvancedSettingInterop[] GetAdvancedSetting(VIObjectInterop entity, string[] name);

      #endregion

      #region Remove-AdvancedSetting

      /// <summary>
      /// Removes the specified advanced setting
      /// </summary>
      /// <param name="setting">Interop object specifying the advanced setting that should be removed</param>
      void RemoveAdvancedSetting(AdvancedSettingInterop setting);

      #endregion

      #region Set-AdvancedSetting

      /// <summary>
      /// Updates the value of the specified advanced setting
      /// </summary>
      /// <param name="setting">Interop object specifying the advanced setting that should be updated</param>
      /// <param name="value">The new value of the advanced setting</param>
      /// <returns>Interop representation of the updated advanced setting</returns>
      AdvancedSettingInterop SetAdvancedSetting(AdvancedSettingInterop setting, object value);

      #endregion

      #region New-AdvancedSetting

      /// <summary>
      /// Creates a new advanced setting
      /// </summary>
      /// <param name="name">The name of the advanced setting</param>
      /// <param name="value">The value on the advanced setting</param>
      /// <param name="entity">The entity to which the advanced setting is related</param>
      /// <param name="type">Specifies the type of the advanced setting</param>
      /// <param name="force">Forces the operation to continue</param>
      /// <returns>Interop object containing the created advanced setting</returns>
      AdvancedSettingInterop NewAdvancedSetting(
         string name,
         object value,
         VIObjectInterop entity,
         AdvancedSettingType? type,
         bool force);

      #endregion

      #region Get-VMHostHardware

      /// <summary>
      /// Gets the VMHostHardware object from a host
      /// </summary>
      /// <param name="hosts">The hosts from which to get the VMHostHardware objects</param>
      /// <param name="noLazyInitialization">Does not load hardware information from the host</param>
      /// <param name="skipCaCheck">Skips verifying the server's security certificate is signed by a trusted certificate authority</param>
      /// <param name="skipCnCheck">Skips verifying that the host name in the server's security certificate matches the name of the server</param>
      /// <param name="skipRevocationCheck">Skips checking whether the server's security certificate has been revoked</param>
      /// <returns>The VMHostHardware objects representing the hardware of each host</returns>
      IList<VMHostHardwareInterop> GetVMHostHardware(
         IList<VMHostInterop> hosts,
         bool noLazyInitialization,
         bool skipCaCheck, bool skipCnCheck,
         bool skipRevocationCheck);

      #endregion

      #region Get-VMHostPciDevice

      /// <summary>
      /// Gets PCI devices of the specified hosts
      /// </summary>
      /// <param name="hosts">The specified hosts.</param>
      /// <returns>VMHostPciDeviceImpl object</returns>
      IList<VMHostPciDeviceInterop> GetVMHostPciDevice(
         IList<VMHostInterop> hosts, IList<string> names,
         IList<PciDeviceClass> deviceClasses);

      #endregion Get-VMHostPciDevice

      #region Validate-VMHostModelState

      /// <summary>
      /// Tries to access a host with the specified id in order
      /// to validate model state with the server
      /// </summary>
      /// <param name="hostId">The id of the host to be accessed</param>
      void TryValidateVmHostState(string hostId);

      #endregion
   }
}
