/*
 * Builds, on first use, a table of SPBM views keyed by the string form of their managed object
 * references, and answers lookups from it. InitializeSpbmServiceContent creates one
 * SpbmClientImpl, wraps the fixed PbmServiceInstance reference, retrieves the service content and
 * registers a view for each manager it names. Every public member runs that initializer first, so
 * callers need no set-up order, and the table and client are then shared by later lookups.
 */
using System;
using System.Collections.Generic;
using EvteTo.Spbm.Views;
using EvteTo.Vim;
using Strings = EvteTo.VimAutomation.Storage.Impl.Resources.Strings;
using System.Linq;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal class SpbmViewServiceImpl : SpbmViewService
   {
      private SpbmClient _spbmClient;
      private readonly StorageClientImpl _client;
      private Dictionary<string, SpbmView> _spbmViewDictionary;
      private PbmServiceInstance _pbmServiceInstance;
      private PbmServiceInstanceContent _serviceContent;

      public SpbmViewServiceImpl(StorageClientImpl client)
      {
         _client = client;
      }

      public SpbmClient SpbmClient
      {
         get
         {
            InitializeSpbmServiceContent();
            return _spbmClient;
         }
      }

      public PbmServiceInstanceContent SpbmServiceContent
      {
         get
         {
            InitializeSpbmServiceContent();
            return _serviceContent;
         }
      }

      /// <summary>
      /// Because this is an iterator, the version check and lookups run only when the result is
      /// first enumerated, not when the method is called; references with no matching view are
      /// skipped rather than yielded as null.
      /// </summary>
      public IEnumerable<SpbmView> GetSpbmView(ManagedObjectReference[] moRefs)
      {
         if (!_client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
         {
            throw new ViError(
               "Storage_Impl_SpbmViewServiceImpl_SpbmViewsNotSupportedBefore65",
               ErrorCategory.InvalidOperation,
               Strings.Storage_Impl_SpbmViewServiceImpl_SpbmViewsNotSupportedBefore65,
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);
         }

         // A null array yields an empty sequence, but only after the version check has passed.
         if (moRefs == null)
         {
            yield break;
         }

         foreach (ManagedObjectReference moRef in moRefs)
         {
            // The key is moRef.ToString(), the same form used when views were added, so a lookup
            // matches only when ToString produces identical text.
            SpbmView view = GetSpbmView(moRef.ToString());

            if (view != null)
               yield return view;
         }
      }

      public SpbmView GetSpbmViewById(string moRefId)
      {
         return GetSpbmView(moRefId);
      }

      private SpbmView GetSpbmView(string moRefId)
      {
         InitializeSpbmServiceContent();

         SpbmView spbmView = null;
         // TryGetValue leaves spbmView null for an unknown id, so an unregistered id returns null
         // instead of throwing.
         _spbmViewDictionary.TryGetValue(moRefId, out spbmView);

         return spbmView;
      }

      public IEnumerable<SpbmView> GetServiceContentViews()
      {
         InitializeSpbmServiceContent();

         // Drops the root PbmServiceInstance view by comparing managed object types, leaving only
         // the managers read from the service content.
         return _spbmViewDictionary.Values.Where(v => v.MoRef.Type != _pbmServiceInstance.MoRef.Type);
      }

      private void InitializeSpbmServiceContent()
      {
         // _spbmClient is assigned only as the final step, so it acts as the initialized flag; if
         // retrieving the content throws, it stays null and the next call starts over.
         if (_spbmClient != null)
         {
            return;
         }

         IServerCertificateValidationHandler certValidationHandler =
            _client.VIClient.ConnectivityService.GetValidationHandlerForCurrentServer();

         var spbmClient = new SpbmClientImpl()
         {
            VimClient = _client.StorageVimClient,
            ServerCertificateValidationHandler = certValidationHandler
         };

         // Recreated on every initialization attempt, so entries left by an earlier failed attempt
         // cannot cause duplicate-key errors.
         _spbmViewDictionary = new Dictionary<string, SpbmView>();

         var pbmServiceInstanceReference = new ManagedObjectReference
         {
            Type = "PbmServiceInstance",
            Value = "ServiceInstance"
         };
         _pbmServiceInstance = new PbmServiceInstance(spbmClient, pbmServiceInstanceReference);
         _spbmViewDictionary.Add(pbmServiceInstanceReference.ToString(), _pbmServiceInstance);

         try
         {
            _serviceContent = _pbmServiceInstance.PbmRetrieveServiceContent();
         }
         catch (Exception ex)
         {
            // Failures are converted through the client's error service and rethrown; the partly
            // filled dictionary stays but _spbmClient remains null.
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "Storage_SpbmViewServiceImpl_InitializeSpbmServiceContent_ViError",
               ex);
         }

         var profileManager = new PbmProfileProfileManager(spbmClient, _serviceContent.ProfileManager);
         _spbmViewDictionary.Add(_serviceContent.ProfileManager.ToString(), profileManager);

         var complianceManager = new PbmComplianceManager(spbmClient, _serviceContent.ComplianceManager);
         _spbmViewDictionary.Add(_serviceContent.ComplianceManager.ToString(), complianceManager);

         var placementSolver = new PbmPlacementSolver(spbmClient, _serviceContent.PlacementSolver);
         _spbmViewDictionary.Add(_serviceContent.PlacementSolver.ToString(), placementSolver);

         // Session and replication managers are registered only when the server reports them; the
         // other three managers are added unconditionally.
         if (_serviceContent.SessionManager != null)
         {
            var sessionManager = new PbmSessionManager(spbmClient, _serviceContent.SessionManager);
            _spbmViewDictionary.Add(_serviceContent.SessionManager.ToString(), sessionManager);
         }

         if (_serviceContent.ReplicationManager != null)
         {
            var replicationManager = new PbmReplicationManager(spbmClient, _serviceContent.ReplicationManager);
            _spbmViewDictionary.Add(_serviceContent.ReplicationManager.ToString(), replicationManager);
         }

         // Set last so the early-return check succeeds only once every view has been registered.
         _spbmClient = spbmClient;
      }
   }
}
