/*
 * Lazily builds a fixed set of vSAN managed-object views for the connected server and hands them
 * out by reference. On the first lookup, InitializeVsanServiceContent creates a vSAN client from
 * the storage client's vim connection and the current server's certificate validation handler. It
 * then registers views under fixed reference strings: a cluster-level set for vCenter or a smaller
 * set for a host, plus a performance manager in every case. GetVsanView returns the requested
 * views by matching each reference's string form, or returns every registered view when no
 * references are given. The client and the dictionary are built once and reused for the life of
 * the instance.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   using EvteTo.VimAutomation.Storage.Interop.V1.Service;
   using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
   using EvteTo.VimAutomation.ViCore.Interop.V1;
   using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
   using EvteTo.Vsan65.Views;
   using EvteTo.Vim;
   using Interop = EvteTo.VimAutomation.Storage.Interop.V1;

   internal class VsanViewService65Impl : VsanViewService
   {
      #region Private Fields

      /// <summary>
      /// Assigned only at the very end of a completed initialization, so it also serves as the
      /// built-once flag; null means the views still have to be created.
      /// </summary>
      private VsanClient _vsanClient;
      private readonly StorageClientImpl _client;
      /// <summary>
      /// Maps a reference string to its view; a new dictionary is created on each pass through
      /// initialization and filled before _vsanClient is assigned.
      /// </summary>
      private Dictionary<string, VsanView> _vsanViewDictionary;

      #endregion Private Fields

      #region Public Constructors

      // Main constructor
      public VsanViewService65Impl(StorageClientImpl client)
      {
         _client = client;
      }

      #endregion Public Constructors

      #region Public Methods

      public bool IsVsanApiVersionSupported(int majorVersion, int? minorVersion, int? revision, bool exactVersion)
      {
         return false;
      }

      public bool IsVsanApiVersion(int majorVersion, int? minorVersion, int? revision)
      {
         return false;
      }

      /// <summary>
      /// This is an iterator, so nothing runs, including initialization, until the result is
      /// enumerated. With references, matching views are yielded in input order and unknown
      /// references are skipped silently; a null array yields every registered view instead.
      /// </summary>
      public IEnumerable<EvteTo.Vsan.Views.IVsanView> GetVsanView(ManagedObjectReference[] moRefs)
      {
         if (moRefs != null)
         {
            foreach (var moRef in moRefs)
            {
               VsanView view = GetVsanView(moRef);
               if (view != null)
               {
                  yield return view;
               }
            }
         }
         else
         {
            IEnumerable<VsanView> views = GetAllViews();
            foreach (VsanView view in views)
            {
               yield return view;
            }
         }

      }

      #endregion Public Methods

      #region Private Methods

      /// <summary>
      /// Initializes on demand, then looks up by moRef.ToString(); a view is found only when that
      /// string equals a registration key exactly, e.g. "VsanObjectSystem-vsan-object-system" on a
      /// host, otherwise null is returned.
      /// </summary>
      private VsanView GetVsanView(ManagedObjectReference moRef)
      {
         InitializeVsanServiceContent();
         string moRefKey = moRef.ToString();
         VsanView view = null;
         _vsanViewDictionary.TryGetValue(moRefKey, out view);
         return view;
      }

      private IEnumerable<VsanView> GetAllViews()
      {
         InitializeVsanServiceContent();
         return _vsanViewDictionary.Values;
      }

      // This method is used to configure the vSAN Client.
      // If the ApiType is VC, it initializes VC MO references
      // If ApiType is host, it initializes host MO references.
      private void InitializeVsanServiceContent()
      {
         if (_vsanClient != null)
         {
            // If already connected do not reconnect.
            return;
         }

         // The handler is passed to the vSAN client together with the storage vim client that it
         // wraps.
         IServerCertificateValidationHandler validationHandler = _client.VIClient.ConnectivityService.GetValidationHandlerForCurrentServer();
         VsanClientImpl vsanClientImpl = new VsanClientImpl()
         {
            VimClient = _client.StorageVimClient,
            ServerCertificateValidationHandler = validationHandler
         };

         // Because _vsanClient is assigned last, a throw anywhere below leaves it null, and the
         // next call starts again with a new dictionary instead of re-adding keys and failing on
         // duplicates.
         _vsanViewDictionary = new Dictionary<string, VsanView>();

         VsanPerformanceManager perfManager;
         // ApiType is compared as a string against the enum name. vCenter registers eight
         // cluster-level views, a host agent registers two, and any other type registers neither
         // set.
         if (_client.StorageVimClient.ServiceContent.About.ApiType == ApiType.VirtualCenter.ToString())
         {
            VsanVcClusterConfigSystem vcConfigSystem =
               new VsanVcClusterConfigSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanVcClusterConfigSystem-vsan-cluster-config-system"));
            // Each key is the same string given to ConvertToMoRef, so a reference built from that
            // string can later find the view by its string form.
            _vsanViewDictionary.Add("VsanVcClusterConfigSystem-vsan-cluster-config-system", vcConfigSystem);

            VimClusterVsanVcStretchedClusterSystem stretchedClusterSystem =
               new VimClusterVsanVcStretchedClusterSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system"));
            _vsanViewDictionary.Add("VimClusterVsanVcStretchedClusterSystem-vsan-stretched-cluster-system", stretchedClusterSystem);


            VimClusterVsanVcDiskManagementSystem diskManagementSystem =
               new VimClusterVsanVcDiskManagementSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system"));
            _vsanViewDictionary.Add("VimClusterVsanVcDiskManagementSystem-vsan-disk-management-system", diskManagementSystem);


            VsanVcClusterHealthSystem healthSystem =
               new VsanVcClusterHealthSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanVcClusterHealthSystem-vsan-cluster-health-system"));
            _vsanViewDictionary.Add("VsanVcClusterHealthSystem-vsan-cluster-health-system", healthSystem);


            VsanUpgradeSystemEx upgradeSystem =
               new VsanUpgradeSystemEx(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanUpgradeSystemEx-vsan-upgrade-systemex"));
            _vsanViewDictionary.Add("VsanUpgradeSystemEx-vsan-upgrade-systemex", upgradeSystem);


            VsanSpaceReportSystem vsanSystem =
               new VsanSpaceReportSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanSpaceReportSystem-vsan-cluster-space-report-system"));
            _vsanViewDictionary.Add("VsanSpaceReportSystem-vsan-cluster-space-report-system", vsanSystem);


            VsanIscsiTargetSystem iscsiTargetSystem =
               new VsanIscsiTargetSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system"));
            _vsanViewDictionary.Add("VsanIscsiTargetSystem-vsan-cluster-iscsi-target-system", iscsiTargetSystem);


            VsanObjectSystem vsanObjectSystem =
               new VsanObjectSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanObjectSystem-vsan-cluster-object-system"));
            _vsanViewDictionary.Add("VsanObjectSystem-vsan-cluster-object-system", vsanObjectSystem);

         }
         else if (_client.StorageVimClient.ServiceContent.About.ApiType == ApiType.HostAgent.ToString())
         {
            HostVsanHealthSystem healthSystem =
               new HostVsanHealthSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("HostVsanHealthSystem-ha-vsan-health-system"));
            _vsanViewDictionary.Add("HostVsanHealthSystem-ha-vsan-health-system", healthSystem);

            // The host key differs from the vCenter key
            // "VsanObjectSystem-vsan-cluster-object-system", so a reference for one server type is
            // not found on the other.
            VsanObjectSystem objectSystem =
               new VsanObjectSystem(
                  vsanClientImpl, Utilities.ConvertToMoRef("VsanObjectSystem-vsan-object-system"));
            _vsanViewDictionary.Add("VsanObjectSystem-vsan-object-system", objectSystem);
         }

         // Registered whatever the API type, so even for an unrecognized type the dictionary holds
         // this one view.
         perfManager =
            new VsanPerformanceManager(
               vsanClientImpl, Utilities.ConvertToMoRef("VsanPerformanceManager-vsan-performance-manager"));
         _vsanViewDictionary.Add("VsanPerformanceManager-vsan-performance-manager", perfManager);

         // Set last so that the early return at the top only skips initialization once every view
         // has been registered.
         _vsanClient = vsanClientImpl;

      }

      #endregion Private Methods

   }
}
