using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.Vsan.Views;
using EvteTo.Vim;
using System.Collections.Generic;
using System;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Contains methods for accessing vSAN Managed Objects.
   /// </summary>
   internal class VsanViewServiceImpl : VsanViewService
   {
      #region Constructors

      /// <summary>
      /// Constructs a vSAN SDK properties service.
      /// </summary>
      /// <param name="client">The parent client instance to be used by the
      /// view service.
      /// </param>
      public VsanViewServiceImpl(StorageClientImpl client)
      {
         _client = client;
      }

      #endregion

      #region Public properties

      /// <summary>
      /// The VsanClient instance use to access vSAN managed objects.
      /// </summary>
      public VsanClient VsanClient
      {
         get
         {
            // Lazily builds the client and view cache on first access, so constructing the service
            // never contacts the server.
            InitializeVsanServiceContent();

            return _vsanClient;
         }
      }

      #endregion

      #region Service methods

      /// <summary>
      /// Determines whether the vSAN API version of the server supports the specified version.
      /// </summary>
      /// <param name="majorVersion">The major component of the API version to check.</param>
      /// <param name="minorVersion">The minor component of the API version to check.</param>
      /// <param name="revision">The revision component of the API version to check.</param>
      /// <param name="exactVersion">if set to <c>true</c> tests for exact version match, otherwise, any greater version is accepted);</param>
      /// <returns>
      /// true if version is supported, otherwise false
      /// </returns>
      public bool IsVsanApiVersionSupported(
         int majorVersion,
         int? minorVersion = null,
         int? revision = null,
         bool exactVersion = false)
      {
         return VsanClient.IsVsanApiVersionSupported(majorVersion, minorVersion, revision, exactVersion);
      }

      /// <summary>
      /// Determines whether the PowerCLI's vSAN API version is newer or equal to the specified major, minor and revision values.
      /// </summary>
      /// <param name="version">The version string to evaluate.  This is a string similar to one of "5.5 U3", "5.5" , "5.5.1", "5.5.2".</param>
      /// <returns>
      ///   <c>true</c> if the PowerCLI's vSAN API version is newer or equal to the specified major, minor and revision values.
      /// </returns>
      public bool IsVsanApiVersionSupported(string version)
      {
         return VsanClient.IsVsanApiVersionSupported(version);
      }

      /// <summary>
      /// Determines whether the PowerCLI's vSAN API version is the same as the specified major, minor and revision values.
      /// </summary>
      /// <param name="majorVersion">The major version number to compare.</param>
      /// <param name="minorVersion">The minor version number to compare.  If null (not specified), this parameter is not checked.</param>
      /// <param name="revision">The revision version number to compare.  If null (not specified), this parameter is not checked.</param>
      /// <returns>
      ///   <c>true</c> if [is API version] [the specified major version]; otherwise, <c>false</c>.
      /// </returns>
      public bool IsVsanApiVersion(int majorVersion, int? minorVersion = null, int? revision = null)
      {
         return VsanClient.IsVsanApiVersion(majorVersion, minorVersion, revision);
      }

      /// <summary>
      /// Determines whether the PowerCLI supports certain vSAN OBJ features.
      /// </summary>
      /// <param name="capability">The vSAN capability to check supported status.</param>
      /// <returns>
      ///   <c>true</c> if [is vsan capability supported] [the specified capability]; otherwise, <c>false</c>.
      /// </returns>
      public bool IsVsanCapabilitySupported(string capability)
      {
         // Capabilities are filled during initialization, so it must run before the set is read.
         InitializeVsanServiceContent();

         return _vsanCapabilities.Contains(capability);
      }

      /// <summary>
      /// Gets the vSAN managed objects.
      /// </summary>
      /// <param name="moRefs">The managed object references of the managed objects to retrieve. If null, retrieves all known vSAN managed objects.</param>
      /// <returns>
      /// All {VsanView} managed objects corresponding to the specified MoRefs.
      /// </returns>
      public IEnumerable<IVsanView> GetVsanView(ManagedObjectReference[] moRefs)
      {
         // A null array means "all known views"; an empty array yields nothing.
         if (moRefs != null)
         {
            foreach (var moRef in moRefs)
            {
               var vsanView = GetVsanView(moRef);
               // Unknown MoRefs are skipped silently rather than raising an error.
               if (vsanView != null)
               {
                  yield return vsanView;
               }
            }
         }
         else
         {
            foreach (var vsanView in GetAllViews())
            {
               yield return vsanView;
            }
         }
      }

      /// <summary>
      /// Gets the vSAN managed object.
      /// </summary>
      /// <param name="moRefId">The id of a vSAN MoRef.</param>
      /// <returns>
      /// The corresponding {VsanView}.
      /// </returns>
      public IVsanView GetVsanViewById(string moRefId)
      {
         return GetVsanView(Utilities.ConvertToMoRef(moRefId));
      }

      /// <summary>
      /// Gets a view of the stretched-cluster system at the given MoRef.
      /// </summary>
      public VimClusterVsanVcStretchedClusterSystem GetStretchedClusterSystemView(ManagedObjectReference moRef)
      {
         return new VimClusterVsanVcStretchedClusterSystem(VsanClient, moRef);
      }

      #endregion Methods

      #region Private methods

      /// <summary>
      /// Gets the vSAN managed object by MoRef.
      /// </summary>
      /// <param name="moRef">The managed object reference of the ManagedObject to retrieve.</param>
      /// <returns>
      /// The corresponding {VsanView}.
      /// </returns>
      private VsanView GetVsanView(ManagedObjectReference moRef)
      {
         InitializeVsanServiceContent();

         string moRefString = moRef.ToString();

         VsanView view;
         // Cached views are returned as the same instance on every call.
         if (_vsanViewDictionary.TryGetValue(moRefString, out view))
         {
            return view;
         }

         // Per-host VsanSystemEx references with a numeric suffix are not cached; a new view is
         // built on each request. Any other uncached id returns null.
         if (Regex.IsMatch(moRefString, "^VsanSystemEx-vsanSystemEx-[0-9]+$"))
         {
            return new VsanSystemEx(_vsanClient, Utilities.ConvertToMoRef(moRefString));
         }

         return null;
      }

      /// <summary>
      /// Enumerates all of the views in the dictionary.
      /// </summary>
      /// <returns>
      /// A collection {VsanView}s.
      /// </returns>
      private IEnumerable<VsanView> GetAllViews()
      {
         InitializeVsanServiceContent();

         // Returns only the cached views, so per-host VsanSystemEx objects matched by pattern are
         // never listed here.
         return _vsanViewDictionary.Values;
      }

      /// <summary>
      /// Initializes the vSAN service content if it's not already initialized.
      /// </summary>
      private void InitializeVsanServiceContent()
      {
         // A non-null _vsanClient marks initialization as done. It is assigned only at the very
         // end, so if any step below throws, the next call starts over.
         if (_vsanClient != null)
         {
            return;
         }

         // The vSAN endpoint is validated with the same certificate handler as the current server
         // connection.
         IServerCertificateValidationHandler validationHandler = _client.VIClient.ConnectivityService.GetValidationHandlerForCurrentServer();
         
         var vsanClient = new VsanClientImpl()
         {
            VimClient = _client.StorageVimClient,
            ServerCertificateValidationHandler = validationHandler
         };

         // A new dictionary replaces any partial one left by an earlier failed attempt, so Add
         // never meets a leftover key.
         _vsanViewDictionary = new Dictionary<string, VsanView>();

         // These two views are registered whatever the server type or API version.
         var vsanPerformanceManager = new VsanPerformanceManager(vsanClient, Utilities.ConvertToMoRef("VsanPerformanceManager-vsan-performance-manager"));
         _vsanViewDictionary.Add("VsanPerformanceManager-vsan-performance-manager", vsanPerformanceManager);

         var vsanVcsaDeployerSystem = new VsanVcsaDeployerSystem(vsanClient, Utilities.ConvertToMoRef("VsanVcsaDeployerSystem-vsan-vcsa-deployer-system"));
         _vsanViewDictionary.Add("VsanVcsaDeployerSystem-vsan-vcsa-deployer-system", vsanVcsaDeployerSystem);

         // Views are registered only when the server's vSAN API is new enough to expose them;
         // older servers do not get them at all.
         if (vsanClient.IsVsanApiVersionSupported(6, 6))
         {
            var vsanUpdateManager = new VsanUpdateManager(vsanClient, Utilities.ConvertToMoRef("VsanUpdateManager-vsan-update-manager"));
            _vsanViewDictionary.Add("VsanUpdateManager-vsan-update-manager", vsanUpdateManager);
         }

         // vCenter and a standalone host expose the capability system under different ids, so the
         // id depends on the API type.
         string capabilityId = _client.StorageVimClient.ServiceContent.About.ApiType ==
             ApiType.VirtualCenter.ToString()
             ? "VsanCapabilitySystem-vsan-vc-capability-system"
             : "VsanCapabilitySystem-vsan-capability-system";
         var vsanCapabilitySystem = new VsanCapabilitySystem(vsanClient, Utilities.ConvertToMoRef(capabilityId));
         _vsanViewDictionary.Add(capabilityId, vsanCapabilitySystem);
         // Makes a server call during initialization; if it fails, nothing is cached and the next
         // access retries.
         VsanCapability[] capabilities =
             vsanCapabilitySystem.VsanGetCapabilities(null);
         _vsanCapabilities = new HashSet<string>();
         foreach (VsanCapability capability in capabilities)
         {
            // Only capabilities with no target, which apply to the server itself, are recorded;
            // per-target entries are ignored.
            if (capability.Target == null)
            {
               foreach (string cap in capability.Capabilities)
               {
                  _vsanCapabilities.Add(cap);
               }

               // The flag is added only when the server reports generic capabilities and its API
               // version is 6.5 or later.
               if (_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
               {
                  _vsanCapabilities.Add("pr1741414fixed");
               }
            }
         }

         // The vCenter-only cluster views are registered here. Their ids differ from the host-side
         // ids below, such as VsanObjectSystem.
         if (_client.StorageVimClient.ServiceContent.About.ApiType ==
             ApiType.VirtualCenter.ToString())
         {
            var vsanVcClusterConfigSystem = new VsanVcClusterConfigSystem(vsanClient, Utilities.ConvertToMoRef("VsanVcClusterConfigSystem-vsan-cluster-config-system"));
            _vsanViewDictionary.Add("VsanVcClusterConfigSystem-vsan-cluster-config-system", vsanVcClusterConfigSystem);

            var vimClusterVsanVcStretchedClusterSystem = new VimClusterVsanVcStretchedClusterSystem(vsanClient, Utilities.ConvertToMoRef("VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system"));
            _vsanViewDictionary.Add("VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system", vimClusterVsanVcStretchedClusterSystem);

            var vimClusterVsanVcDiskManagementSystem = new VimClusterVsanVcDiskManagementSystem(vsanClient, Utilities.ConvertToMoRef("VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system"));
            _vsanViewDictionary.Add("VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system", vimClusterVsanVcDiskManagementSystem);

            var vsanVcClusterHealthSystem = new VsanVcClusterHealthSystem(vsanClient, Utilities.ConvertToMoRef("VsanVcClusterHealthSystem-vsan-cluster-health-system"));
            _vsanViewDictionary.Add("VsanVcClusterHealthSystem-vsan-cluster-health-system", vsanVcClusterHealthSystem);

            var vsanUpgradeSystemEx = new VsanUpgradeSystemEx(vsanClient, Utilities.ConvertToMoRef("VsanUpgradeSystemEx-vsan-upgrade-systemex"));
            _vsanViewDictionary.Add("VsanUpgradeSystemEx-vsan-upgrade-systemex", vsanUpgradeSystemEx);

            var vsanSpaceReportSystem = new VsanSpaceReportSystem(vsanClient, Utilities.ConvertToMoRef("VsanSpaceReportSystem-vsan-cluster-space-report-system"));
            _vsanViewDictionary.Add("VsanSpaceReportSystem-vsan-cluster-space-report-system", vsanSpaceReportSystem);

            var vsanObjectSystem = new VsanObjectSystem(vsanClient, Utilities.ConvertToMoRef("VsanObjectSystem-vsan-cluster-object-system"));
            _vsanViewDictionary.Add("VsanObjectSystem-vsan-cluster-object-system", vsanObjectSystem);

            var vsanIscsiTargetSystem = new VsanIscsiTargetSystem(vsanClient, Utilities.ConvertToMoRef("VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system"));
            _vsanViewDictionary.Add("VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system", vsanIscsiTargetSystem);

            // Each version check below adds views only when that version or a later one is
            // reported, so newer servers get the union of all blocks.
            if (vsanClient.IsVsanApiVersionSupported(6, 6))
            {

               var vsanVdsSystem = new VsanVdsSystem(vsanClient, Utilities.ConvertToMoRef("VsanVdsSystem-vsan-vds-system"));
               _vsanViewDictionary.Add("VsanVdsSystem-vsan-vds-system", vsanVdsSystem);

               var vsanPhoneHomeSystem = new VsanPhoneHomeSystem(vsanClient, Utilities.ConvertToMoRef("VsanPhoneHomeSystem-vsan-phonehome-system"));
               _vsanViewDictionary.Add("VsanPhoneHomeSystem-vsan-phonehome-system", vsanPhoneHomeSystem);

               var vsanMassCollector = new VsanMassCollector(vsanClient, Utilities.ConvertToMoRef("VsanMassCollector-vsan-mass-collector"));
               _vsanViewDictionary.Add("VsanMassCollector-vsan-mass-collector", vsanMassCollector);
            }

            if (vsanClient.IsVsanApiVersionSupported(6, 6, 1))
            {
               var vsanVumSystem = new VsanVumSystem(vsanClient, Utilities.ConvertToMoRef("VsanVumSystem-vsan-vum-system"));
               _vsanViewDictionary.Add("VsanVumSystem-vsan-vum-system", vsanVumSystem);
            }

            if (vsanClient.IsVsanApiVersionSupported("vSAN 6.7U3"))
            {
                var vsanResourceCheckSystem = new VsanResourceCheckSystem(vsanClient, Utilities.ConvertToMoRef("VsanResourceCheckSystem-vsan-cluster-resource-check-system"));
                _vsanViewDictionary.Add("VsanResourceCheckSystem-vsan-cluster-resource-check-system", vsanResourceCheckSystem);

                var cnsVolumeManager = new EvteTo.Vsan.Views.CnsVolumeManager(
                    vsanClient,
                    Utilities.ConvertToMoRef("CnsVolumeManager-cns-volume-manager"));
                _vsanViewDictionary.Add("CnsVolumeManager-cns-volume-manager", cnsVolumeManager);
            }

            if (vsanClient.IsVsanApiVersionSupported("7.0"))
            {
                var vsanFileServiceSystem = new VsanFileServiceSystem(
                    vsanClient, Utilities.ConvertToMoRef("VsanFileServiceSystem-vsan-cluster-file-service-system"));
                _vsanViewDictionary.Add("VsanFileServiceSystem-vsan-cluster-file-service-system", vsanFileServiceSystem);
            }

            // The two 7.0U3 views are under separate checks with the same condition; both are
            // added together or both are skipped.
            if (vsanClient.IsVsanApiVersionSupported("vSAN 7.0U3"))
            {
                var vsanClusterPowerSystem = new VsanClusterPowerSystem(
                   vsanClient, Utilities.ConvertToMoRef("VsanClusterPowerSystem-vsan-cluster-power-system"));
                _vsanViewDictionary.Add("VsanClusterPowerSystem-vsan-cluster-power-system", vsanClusterPowerSystem);
            }

            if (vsanClient.IsVsanApiVersionSupported("vSAN 7.0U3"))
            {
                var vsanRemoteDatastoreSystem = new VsanRemoteDatastoreSystem(
                   vsanClient, Utilities.ConvertToMoRef("VsanRemoteDatastoreSystem-vsan-remote-datastore-system"));
                _vsanViewDictionary.Add("VsanRemoteDatastoreSystem-vsan-remote-datastore-system", vsanRemoteDatastoreSystem);
            }
        }
        else if (_client.StorageVimClient.ServiceContent.About.ApiType ==
            ApiType.HostAgent.ToString())
        {
                // Host-agent connections get host-scoped ids such as "ha-vsan-health-system"
                // instead of the cluster-level ids.
                var hostVsanHealthSystem = new HostVsanHealthSystem(
                    vsanClient, Utilities.ConvertToMoRef("HostVsanHealthSystem-ha-vsan-health-system"));
                _vsanViewDictionary.Add("HostVsanHealthSystem-ha-vsan-health-system", hostVsanHealthSystem);

                var vsanObjectSystem = new VsanObjectSystem(
                            vsanClient, Utilities.ConvertToMoRef("VsanObjectSystem-vsan-object-system"));
                _vsanViewDictionary.Add("VsanObjectSystem-vsan-object-system", vsanObjectSystem);

                if (vsanClient.IsVsanApiVersionSupported(6, 6))
                {
                    // Registers the fixed-id host view; numbered variants are resolved on demand
                    // in GetVsanView.
                    var vsanSystemEx = new VsanSystemEx(
                       vsanClient, Utilities.ConvertToMoRef("VsanSystemEx-vsanSystemEx"));
                    _vsanViewDictionary.Add("VsanSystemEx-vsanSystemEx", vsanSystemEx);
                }

                if (vsanClient.IsVsanApiVersionSupported("vSAN 6.7U3"))
                {
                    var vsanResourceCheckSystem = new VsanResourceCheckSystem(vsanClient, Utilities.ConvertToMoRef("VsanResourceCheckSystem-vsan-resource-check-system"));
                    _vsanViewDictionary.Add("VsanResourceCheckSystem-vsan-resource-check-system", vsanResourceCheckSystem);
                }

                if (vsanClient.IsVsanApiVersionSupported("7.0"))
                {
                    var vsanFileServiceSystem = new VsanFileServiceSystem(
                        vsanClient, Utilities.ConvertToMoRef("VsanFileServiceSystem-vsan-file-service-system"));
                    _vsanViewDictionary.Add("VsanFileServiceSystem-vsan-file-service-system", vsanFileServiceSystem);
                }
        }

        // Published last so that other members see a client only after the view dictionary and
        // capability set are fully built.
        _vsanClient = vsanClient;
      }
        #endregion

        #region private data

        /// <summary>
        /// Null until initialization completes; it also serves as the "initialized" flag.
        /// </summary>
        private VsanClient _vsanClient;
        private HashSet<string> _vsanCapabilities;
        private readonly StorageClientImpl _client;
        private Dictionary<string, VsanView> _vsanViewDictionary;

        #endregion
   }
}
