using System;
using System.Collections.Generic;
using System.Reflection;

using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;

using VICommon = EvteTo.VimAutomation.Common;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    /// <summary>
    ///     Wrapper API for accessing the Vim API
    /// </summary>
    public interface ViCoreServiceInterop : ComponentServiceInterop
    {
        /// <summary>
        /// Gets the ClientManager instance.
        /// </summary>
        ClientManager ClientManager { get; }

        /// <summary>
        /// Gets the security token service for using SAML security
        /// </summary>
        SecurityTokenService SecurityTokenService { get; }

        /// <summary>
        /// Default settings, without regard to any scope.
        /// </summary>
        PowerCLIConfigurationInterop[] GetDefaultViToolkitConfiguration();
        /// <summary>
        /// Settings stored for the given scope only.
        /// </summary>
        PowerCLIConfigurationInterop[] GetViToolkitConfiguration(ConfigurationScope scope);

        /// <summary>
        /// Task provider, which allows registration for Task object types and Task types
        /// </summary>
        ViCoreTaskCoreServiceProvider TaskProvider { get; set; }

        /// <summary>
        /// Null arguments leave a setting unchanged. pythonPath instead uses pythonPathSpecified,
        /// so a null path with the flag set to true can clear it.
        /// </summary>
        PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(
            ProxyPolicy? proxyPolicy,
            DefaultVIServerMode? defaultViServerMode,
            bool? participateInCEIP,
            ProxyPolicy? ceipProxyPolicy,
            bool? displayDeprecationWarnings,
            BadCertificateAction? invalidCertificateAction,
            int? webOperationTimeoutSeconds,
            ConfigurationScope? scope,
            string pythonPath,
            bool pythonPathSpecified);

        /// <summary>
        /// Same as the pythonPath overload, without touching the Python path.
        /// </summary>
        [Obsolete("The method is obsolete, use the overload with pythonPath parameter.")]
        PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(
            ProxyPolicy? proxyPolicy,
            DefaultVIServerMode? defaultViServerMode,
            bool? participateInCEIP,
            ProxyPolicy? ceipProxyPolicy,
            bool? displayDeprecationWarnings,
            BadCertificateAction? invalidCertificateAction,
            int? webOperationTimeoutSeconds,
            ConfigurationScope? scope);

        /// <summary>
        /// Here vmConsoleWindowBrowserSpecified plays the same role as pythonPathSpecified.
        /// </summary>
        [Obsolete("The method is obsolete, use the overload with no vmConsoleWindowBrowser related parameters.", false)]
        PowerCLIConfigurationInterop[] SetVIToolkitConfiguration(
            ProxyPolicy? proxyPolicy,
            DefaultVIServerMode? defaultViServerMode,
            bool? participateInCEIP,
            ProxyPolicy? ceipProxyPolicy,
            bool? displayDeprecationWarnings,
            BadCertificateAction? invalidCertificateAction,
            int? webOperationTimeoutSeconds,
            string vmConsoleWindowBrowser,
            bool vmConsoleWindowBrowserSpecified,
            ConfigurationScope? scope);

        PowerCLIVersionInterop GetViToolkitVersion(Assembly snapinAssembly);

        ViCoreObjectInteropCoreServiceProvider ViCoreObjectInteropCoreServiceProvider { get; }

        /// <summary>
        /// Client services are stored per client and keyed by interop type.
        /// </summary>
        T GetClientService<T>(VIAutomation client);
        
        object GetClientService(VIAutomation client, Type serviceInteropType);

        /// <summary>
        /// Register and unregister take both type and instance, so several instances may be
        /// registered under one type.
        /// </summary>
        void RegisterClientService(VIAutomation client, Type serviceInteropType, object service);
        
        void UnregisterClientService(VIAutomation client, Type serviceInteropType, object service);
        
        /// <summary>
        /// Call this when a client goes away, so no services stay registered for it.
        /// </summary>
        void UnregisterAllClientServices(VIAutomation client);

        #region - OSCustomization Spec -

        /// <summary>
        /// idList, nameList and the spec type act as filters. How null or empty filters behave is
        /// up to the implementation.
        /// </summary>
        List<OSCustomizationSpecInterop> GetOSCustomizationSpec(string[] idList, string[] nameList,
            OSCustomizationSpecType? osCustomizationSpecType, VIAutomation client);

        /// <summary>
        /// Nullable arguments mean "leave unchanged". The spec is located by id or name on the
        /// given client.
        /// </summary>
        OSCustomizationSpecInterop SetCustomizationSpec(string id, string name,
            OSCustomizationSpecType? type, string adminPassword, int? autoLogonCount, bool? changeSID,
            bool? deleteAccounts, string description, string[] dnsServer, string[] dnsSuffix, string domain,
            string domainAdminUsername, string domainAdminPassword, string fullName, string[] guiRunOnce,
            string namingPrefix, NamingScheme? namingScheme, string orgName, OSType? osType, string productKey,
            string timeZone, string workgroup, string uid, LicenseMode? licenseMode, int? licenseMaxConnections,
            VIAutomation client);

        /// <summary>
        /// Parameter-object form of the overload above.
        /// </summary>
        OSCustomizationSpecInterop SetCustomizationSpec(SetCustomizationSpecParameters parameters);
        
        /// <summary>
        /// Returns a task rather than blocking until the removal is done.
        /// </summary>
        TaskInterop RemoveCustomizationSpec(OSCustomizationSpecInterop spec);

        /// <summary>
        /// The clone gets a new name and spec type on the given client.
        /// </summary>
        OSCustomizationSpecInterop CloneCustomizationSpec(OSCustomizationSpecInterop spec, string name,
            OSCustomizationSpecType specType, VIAutomation client);

        OSCustomizationNicMapping[] GetOSCustomizationNicMapping(OSCustomizationSpecInterop spec);

        /// <summary>
        /// Either mac or position picks the adapter. ipConfiguration decides which IP fields apply.
        /// </summary>
        OSCustomizationNicMapping NewOSCustomizationNicMapping(OSCustomizationSpecInterop spec, string mac,
            int? position, OSCustomizationIPMode ipConfiguration, string vcApplicationArgument,
            string ipAddress, string subnetMask, string defaultGateway, string alternateGateway, string[] dnsServer,
            string[] wins);

        OSCustomizationNicMapping NewOSCustomizationNicMapping(NewOSCustomizationNicMappingParameters parameters);

        /// <summary>
        /// Nullable position and ipConfiguration leave the current values in place.
        /// </summary>
        OSCustomizationNicMapping SetOSCustomizationNicMapping(OSCustomizationNicMapping mapping,
            string networkAdapterMac, int? position, OSCustomizationIPMode? ipConfiguration, string vcApplicationArgument,
            string ipAddress, string subnetMask, string defaultGateway, string alternateGateway, string[] dnsServer,
            string[] wins);

        OSCustomizationNicMapping SetOSCustomizationNicMapping(SetOSCustomizationNicMappingParameters parameters);
        
        void RemoveOSCustomizationNicMapping(OSCustomizationNicMapping mapping);

        /// <summary>
        /// changeSID and deleteAccounts are plain bools here, so they are always sent. In
        /// SetCustomizationSpec they are nullable.
        /// </summary>
        OSCustomizationSpecInterop NewCustomizationSpec(string adminPassword, int? autoLogonCount,
            bool changeSID, bool deleteAccounts, string description, string[] dnsServer, string[] dnsSuffix,
            string domain, string domainAdminUsername, string domainAdminPassword, string fullName,
            string[] guiRunOnce, string name, string namingPrefix, NamingScheme? namingScheme, string orgName,
            OSType? osType, string productKey, string timeZone, string workgroup, LicenseMode? licenseMode,
            int? licenseMaxConnections, OSCustomizationSpecType? type, VIAutomation client);
        OSCustomizationSpecInterop NewCustomizationSpec(NewCustomizationSpecParameters parameters);

        #endregion

        /// <summary>
        /// Create a VIProperty dynamically using PropertyData taken from a MO
        /// This is so it can be USED for sorting and Filtering
        /// </summary>
        /// <param name="name">name of prop</param>
        /// <param name="retrievingType">type of object which sets the value</param>
        /// <param name="declaringType">type of object that declares this prop</param>
        /// <param name="value">value</param>
        /// <returns></returns>
        VIProperty CreateVIProperty(string name, string retrievingType, string declaringType, string value);

        #region Remote Console related methods.

        /// <summary>
        /// Opens the default browser with URL for the remote VM console.
        /// </summary>
        /// <param name="remoteConsoleVm">VM that is target for remote console connection.</param>
        /// <param name="fullScreen">If true the opened browser will display the console in full screen.</param>
        void OpenRemoteConsole(V1.VM.RemoteConsoleVMInterop remoteConsoleVm, bool fullScreen);

        /// <summary>
        /// Generates the URL for accessing remote VM console.
        /// </summary>
        /// <param name="remoteConsoleVm">VM that is target for remote console connection.</param>
        /// <param name="fullScreen">If true the accessed VM console will be displayed in full screen.</param>
        /// <returns>The URL for accessing remote VM console.</returns>
        string OpenRemoteConsoleUrlOnly(V1.VM.RemoteConsoleVMInterop remoteConsoleVm, bool fullScreen);

        #endregion
    }
}
