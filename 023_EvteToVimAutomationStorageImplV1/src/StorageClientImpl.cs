/*
 * Serves as the storage client for one VI connection and hands out storage services, each created
 * on first use and cached in a private field. Most getters null-check a field and call an
 * Initialize method. That method first checks the connection's API type or version and throws a
 * NotSupported client-side error when the check fails. The SPBM profile, compliance and placement
 * services are built together from one SPBM view service. The replication service needs both the
 * SMS storage manager and those SPBM objects. Remote SMS calls go through WCF channels from
 * CreateClientChannel, which takes certificate settings from the current server's validation
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using EvteTo.Binding.Wcf;
using EvteTo.Spbm.Views;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Storage.Impl.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;
using System.ServiceModel.Description;
using System.ServiceModel;
using NotSupported = EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling.NotSupported;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1
{
   /// <summary>
   /// Implements the interop StorageClient. The explicit interface members delegate to internal
   /// getters, which expose the concrete Impl types to other classes in this assembly.
   /// </summary>
   internal class StorageClientImpl : EvteTo.VimAutomation.Storage.Interop.V1.StorageClient
   {
      /// <summary>
      /// Type and value of the managed object reference that addresses the SMS service instance
      /// root when its storage manager is queried.
      /// </summary>
      private const string SmsServiceInstanceType = "SmsServiceInstance";
      private const string ServiceInstanceValue = "ServiceInstance";

      #region Constructors
      /// <summary>
      /// Only the NFS service is built here. Every other service waits for its first getter call,
      /// so an unsupported server fails only when that particular service is requested.
      /// </summary>
      public StorageClientImpl(VIAutomation connection)
      {
         _connection = connection;

         InitializeNfsService();
      }
      #endregion

      #region StorageClient Members
      public VIAutomation VIClient
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _connection;
         }
      }

      /// <summary>
      /// Null until InitializeSmsProxyService has run, which happens on first access to
      /// SmsStorageService or to the replication service.
      /// </summary>
      internal SmsApi.SmsPortType SmsServiceProxy
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _smsServiceProxy;
         }
      }

      /// <summary>
      /// Any of the SPBM getters triggers InitializeSpbmViewService, which fills the view, profile,
      /// compliance and placement-solver fields in one pass.
      /// </summary>
      Interop.V1.Service.SpbmViewService StorageClient.SpbmViewService
      {
         get
         {
            if (_spbmViewService == null)
            {
               InitializeSpbmViewService();
            }
            return _spbmViewService;
         }
      }

      Interop.V1.Service.SpbmProfileService StorageClient.SpbmProfileService
      {
         get
         {
            return SpbmProfileService;
         }
      }

      internal Impl.V1.Service.SpbmProfileServiceImpl SpbmProfileService
      {
         get
         {
            if (_spbmProfileService == null)
            {
               InitializeSpbmViewService();
            }

            return _spbmProfileService;
         }
      }

      Interop.V1.Service.SpbmComplianceService StorageClient.SpbmComplianceService
      {
         get
         {
            return SpbmComplianceService;
         }
      }

      internal Impl.V1.Service.SpbmComplianceServiceImpl SpbmComplianceService
      {
         get
         {
            if (_spbmComplianceService == null)
            {
               InitializeSpbmViewService();
            }

            return _spbmComplianceService;
         }
      }

      Interop.V1.Service.SpbmPlacementSolverService StorageClient.SpbmPlacementSolverService
      {
         get
         {
            return SpbmPlacementSolverService;
         }
      }

      internal Impl.V1.Service.SpbmPlacementSolverServiceImpl SpbmPlacementSolverService
      {
         get
         {
            if (_spbmPlacementSolverService == null)
            {
               InitializeSpbmViewService();
            }

            return _spbmPlacementSolverService;
         }
      }

      Interop.V1.Service.SmsStorageService StorageClient.SmsStorageService
      {
         get
         {
            return SmsStorageService;
         }
      }

      /// <summary>
      /// Builds the SMS channel and queries its storage manager on first use. If the query throws,
      /// this field stays null and the next access tries again.
      /// </summary>
      internal Impl.V1.Service.SmsStorageServiceImpl SmsStorageService
      {
         get
         {
            if (_smsStorageService == null)
            {
               InitializeSmsProxyService();
            }

            return _smsStorageService;
         }
      }

      /// <summary>
      /// Uses a separate flag rather than a null check. Until initialization succeeds, every access
      /// repeats the 6.0 version check and the IoFilterManager lookup, and throws if either fails.
      /// </summary>
      VAIOFilterService StorageClient.IOFilterService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (!_isIOFilterServiceInitialized)
            {
               if (!_connection.ConnectivityService.IsApiVersionSupported(6, 0))
               {
                  throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_IOFilterCmdletsNotSupportedBefore60",
                     ErrorCategory.ClientError,
                     null, null,
                     typeof(NotSupported),
                     ResourceHelper.ResourceService,
                     _connection.ConnectionId);
               }
               else
               {
                  // A server that meets the version but reports no IoFilterManager gets an
                  // external-error VimException rather than a NotSupported error.
                  if (StorageVimClient.ServiceContent.IoFilterManager == null)
                  {
                     throw new VimException("Storage_Impl_StorageClientManagerImpl_NoIOFilterManager",
                                                  ErrorCategory.ExternalError,
                                                  Resources.Strings.Storage_Impl_StorageClientManagerImpl_NoIOFilterManager,
                                                  VimExceptionSeverity.Error);
                  }

                  InitializeIOFilterService();
               }
            }
            return _ioFilterService;
         }
      }

      #region  Vsan Services
      /// <summary>
      /// Which implementation is built depends on the API version and build number; see
      /// InitializeVsanService.
      /// </summary>
      public VsanService VsanService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_vsanService == null)
            {
               InitializeVsanService();
            }

            return _vsanService;
         }
      }
      public VsanViewService VsanViewService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_vsanViewService == null)
            {
               InitializeVsanViewService();
            }
            return _vsanViewService;
         }
      }
      #endregion Vsan Services

      /// <summary>
      /// Set by the constructor, so it needs no lazy initialization here.
      /// </summary>
      NfsService StorageClient.NfsService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _nfsService;
         }
      }

      /// <summary>
      /// Also needs SMS and SPBM setup. Throws NotSupported when the SPBM service content lists no
      /// replication manager.
      /// </summary>
      Interop.V1.Service.SpbmReplicationService StorageClient.SpbmReplicationService
      {
         get
         {
            if (_spbmReplicationService == null)
            {
               InitializeReplicationService();
            }
            return _spbmReplicationService;
         }
      }

      /// <summary>
      /// Initializes nothing and returns the field as it stands. It is null until the interface
      /// getter above has run successfully.
      /// </summary>
      internal Impl.V1.Service.SpbmReplicationServiceImpl SpbmReplicationService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _spbmReplicationService; }
      }

      VDiskService StorageClient.VDiskService
      {
         get
         {
            if (_vDiskService == null)
            {
               InitializeVDiskService();
            }
            return _vDiskService;
         }
      }
      internal VDiskServiceImpl VDiskService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_vDiskService == null)
            {
               InitializeVDiskService();
            }
            return _vDiskService;
         }
      }
      /// <summary>
      /// Read from the connection on every call rather than cached, so it follows whatever VI
      /// client the connectivity service currently holds.
      /// </summary>
      public VimClient StorageVimClient
      {
         get
         {
            return _connection.ConnectivityService.ViNetClient;
         }
      }
      CnsService StorageClient.CnsService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_cnsService == null)
            {
               InitializeCnsService();
            }
            return _cnsService;
         }
      }
      internal CnsServiceImpl CnsService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_cnsService == null)
            {
               InitializeCnsService();
            }
            return _cnsService;
         }
      }

      /// <summary>
      /// Created on first use without any API type or version check, unlike the other lazily built
      /// services.
      /// </summary>
      internal VsanDataProtectionServiceImpl VsanDataProtectionService
      {
         get
         {
            if (_vsanDataProtectionService == null)
            {
               _vsanDataProtectionService = new VsanDataProtectionServiceImpl(this);
            }
            return _vsanDataProtectionService;
         }
      }

      EncryptionService StorageClient.EncryptionService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_encryptionService == null)
            {
               InitializeEncryptionService();
            }
            return _encryptionService;
         }
      }
      internal EncryptionServiceImpl EncryptionService
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (_encryptionService == null)
            {
               InitializeEncryptionService();
            }
            return _encryptionService;
         }
      }

      #endregion

      /// <summary>
      /// Built once from the VI client's session secret on first use, then reused for every SMS
      /// channel created afterwards.
      /// </summary>
      internal System.ServiceModel.Description.IEndpointBehavior SmsSoapInterceptorBehavior
      {
         get
         {
            if (_smsSoapInterceptor == null)
            {
               _smsSoapInterceptor = new SmsSoapInterceptorBehavior(StorageVimClient.SessionSecret);
            }
            return _smsSoapInterceptor;
         }
      }

      #region Private methods

      /// <summary>
      /// Combines the current server's validation handler with the URL to get a tuple. Item1 says
      /// whether to ignore certificate errors, and Item2 is the callback that validates the server
      /// certificate. Timeout and user agent come from the VI client, so these channels share its
      /// settings. sessionSecret defaults to null: CreateSmsClientChannel passes none and instead
      /// supplies the interceptor behavior built with the session secret.
      /// </summary>
      internal T CreateClientChannel<T>(string serviceUrl, IEnumerable<IEndpointBehavior> endPointBehaviors, string sessionSecret = null)
      {
         IServerCertificateValidationHandler serverCertificateValidationHandler = _connection.ConnectivityService.GetValidationHandlerForCurrentServer();
         var certificateValidationSettings = HttpClientUtil.GetWcfCertificateValidationSettings(new Uri(serviceUrl), serverCertificateValidationHandler);
         bool ignoreServerCertificateErrors = certificateValidationSettings.Item1;
         Action<X509Certificate2> certificateValidationCallback = certificateValidationSettings.Item2;

         return
             new ClientFactory()
             {
                Url = serviceUrl,
                SessionSecret = sessionSecret,
                Timeout = StorageVimClient.ServiceTimeout,
                UserAgent = StorageVimClient.UserAgent,
                CertificateValidationHandler = certificateValidationCallback,
                IgnoreServerCertificateErrors = ignoreServerCertificateErrors,
                EndpointBehaviors = endPointBehaviors
             }.CreateChannel<T>();
      }

      private SmsApi.SmsPortType CreateSmsClientChannel()
      {
         // Derives the SMS endpoint from the VI service URL by replacing each "/sdk" with
         // "/sms/sdk". A URL ending in /sdk therefore becomes one ending in /sms/sdk on the same
         // host.
         string url = StorageVimClient.ServiceUrl.Replace("/sdk",
                                                          "/sms/sdk");
         return CreateClientChannel<SmsApi.SmsPortType>(url, new IEndpointBehavior[] { SmsSoapInterceptorBehavior });
      }

      /// <summary>
      /// Requires API 5.5 or later and otherwise throws before any field is assigned. After
      /// creating the view service, it resolves the profile manager, compliance manager and
      /// placement solver views from their references and wraps each in its service.
      /// </summary>
      private void InitializeSpbmViewService()
      {
         if (_connection.ConnectivityService.IsApiVersionSupported(5, 5))
         {
            _spbmViewService = new SpbmViewServiceImpl(this);
         }
         else
         {
            throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_StorageManagementCmdletsNotSupportedBefore55",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }

         var pbmServiceInstanceContent = _spbmViewService.SpbmServiceContent;
         var spbmProfileManager = (PbmProfileProfileManager)_spbmViewService.GetSpbmViewById(pbmServiceInstanceContent.ProfileManager.ToString());
         _spbmProfileService = new SpbmProfileServiceImpl(this, spbmProfileManager);

         var complianceManager = (PbmComplianceManager)_spbmViewService.GetSpbmViewById(pbmServiceInstanceContent.ComplianceManager.ToString());
         // The compliance service also receives the profile manager resolved just above, so
         // profile lookup must come first.
         _spbmComplianceService = new SpbmComplianceServiceImpl(this, complianceManager, spbmProfileManager);

         var placementSolver = (PbmPlacementSolver)_spbmViewService.GetSpbmViewById(pbmServiceInstanceContent.PlacementSolver.ToString());
         _spbmPlacementSolverService = new SpbmPlacementSolverServiceImpl(this, placementSolver);

         // The replication manager is optional in the service content. Leaving the field null here
         // is what later makes InitializeReplicationService throw NotSupported.
         if (pbmServiceInstanceContent.ReplicationManager != null)
         {
            _spbmReplicationManager = (PbmReplicationManager)_spbmViewService.GetSpbmViewById(pbmServiceInstanceContent.ReplicationManager.ToString());
         }
      }

      private void InitializeSmsProxyService()
      {
         // The proxy is stored before the query runs, so it stays set even when the storage
         // manager query fails.
         _smsServiceProxy = CreateSmsClientChannel();

         // Addresses the SMS service instance root, whose QueryStorageManager call returns the
         // storage manager reference the storage service is built on.
         var smsServiceInstance = new SmsApi.ManagedObjectReference()
         {
            type = SmsServiceInstanceType,
            Value = ServiceInstanceValue
         };
         SmsApi.ManagedObjectReference storageManager = null;
         try
         {
            var queryStorageManagerRequestType = new SmsApi.QueryStorageManagerRequestType();
            queryStorageManagerRequestType._this = smsServiceInstance;
            var queryStorageManagerResponse = _smsServiceProxy.QueryStorageManager(new SmsApi.QueryStorageManagerRequest(queryStorageManagerRequestType));
            // we will use StorageManager instance to build the model
            storageManager = queryStorageManagerResponse.QueryStorageManagerResponse.returnval;
         }
         catch (FaultException ex)
         {
            // SOAP faults from the query become VI errors tagged with this connection's id;
            // exceptions of other types propagate unchanged.
            throw SmsProxyObjectHelper.ConvertFaultExceptionToViError(ex,
                 "Sms_Impl_StorageClientImpl_CouldNotConnectToSmsService",
                 _connection.ConnectionId);
         }
         // Reached only after a successful query, because a caught FaultException is rethrown
         // above.
         _smsStorageService = new SmsStorageServiceImpl(this, storageManager);
      }

      /// <summary>
      /// Order matters: the SMS storage manager, the SPBM placement solver and the replication
      /// manager must all exist before the replication service is built. The SPBM step is skipped
      /// when the view service already exists, since the replication manager field was filled, or
      /// left null, during that earlier run.
      /// </summary>
      private void InitializeReplicationService()
      {
         if (_smsStorageService == null)
         {
            InitializeSmsProxyService();
         }

         if (_spbmViewService == null)
         {
            InitializeSpbmViewService();
         }
         if (_spbmReplicationManager != null)
         {
            _spbmReplicationService = new SpbmReplicationServiceImpl(this, _smsStorageService.StorageManager,
                                                                     _spbmReplicationManager, _spbmPlacementSolverService);
         }
         else
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_SPBMReplicationNotSupported",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
      }

      /// <summary>
      /// HostAgent connections are rejected before the version check, so an old host gets the host
      /// error rather than the version error. Otherwise API 6.5 or later is required.
      /// </summary>
      private void InitializeVDiskService()
      {
         if (_connection.ConnectivityService.GetApiInfo().ApiType == ApiType.HostAgent)
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_VDiskCmdletsNotSupportedOnEsxiHost",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }

         if (!_connection.ConnectivityService.IsApiVersionSupported(6, 5))
         {
            throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_VDiskCmdletsNotSupportedBefore65",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
         _vDiskService = new VDiskServiceImpl(this);
      }

      /// <summary>
      /// Same two checks as the VDisk service: no HostAgent connection, and API 6.5 or later.
      /// </summary>
      private void InitializeEncryptionService()
      {
         if (_connection.ConnectivityService.GetApiInfo().ApiType == ApiType.HostAgent)
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_EncryptionCmdletsNotSupportedOnEsxiHost",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }

         if (!_connection.ConnectivityService.IsApiVersionSupported(6, 5))
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_EncryptionCmdletsNotSupportedBefore65",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
         _encryptionService = new EncryptionServiceImpl(this);
      }

      /// <summary>
      /// Rejects HostAgent connections, then requires API 7.0 or later.
      /// </summary>
      private void InitializeCnsService()
      {
         if (_connection.ConnectivityService.GetApiInfo().ApiType == ApiType.HostAgent)
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_CnsCmdletsNotSupportedOnEsxiHost",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }

         if (!_connection.ConnectivityService.IsApiVersionSupported(7, 0))
         {
            throw ExceptionHelper.CreateClientSideException("StorageImpl_StorageClientImpl_CnsCmdletsNotSupportedBefore70",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
         _cnsService = new CnsServiceImpl(this);
      }

      /// <summary>
      /// Sets the flag only after the service exists, so the IOFilterService getter stops repeating
      /// its checks from then on.
      /// </summary>
      private void InitializeIOFilterService()
      {
         _ioFilterService = new VAIOFilterServiceImpl(this);
         _isIOFilterServiceInitialized = true;
      }

      /// <summary>
      /// After rejecting HostAgent connections, picks one of two implementations. Because
      /// &amp;&amp; binds tighter than ||, the first branch runs for API 6.5 or later, or for 6.0
      /// with a build number of at least 3634791. Other 6.0 servers get VsanVimServiceImpl, and
      /// anything older throws. For example, API 6.0 with build 3620759 falls through to
      /// VsanVimServiceImpl.
      /// </summary>
      private void InitializeVsanService()
      {
         if (_connection.ConnectivityService.GetApiInfo().ApiType == ApiType.HostAgent)
         {
            throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_VsanCmdletsNotSupportedOnEsxiHost",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }

         if (_connection.ConnectivityService.IsApiVersionSupported(6, 5)
            || _connection.ConnectivityService.IsApiVersionSupported(6, 0)
            && int.Parse(_connection.ConnectivityService.BuildVersion) >= 3634791)
         {
            _vsanService = new VsanServiceImpl(this);
         }
         else if (_connection.ConnectivityService.IsApiVersionSupported(6, 0))
         {
            _vsanService = new VsanVimServiceImpl(this);
         }
         else
         {
            throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_VsanCmdletsNotSupportedBefore60",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
      }

      /// <summary>
      /// Uses the same operator precedence as InitializeVsanService but its own build threshold,
      /// 3620759, and has no fallback. A 6.0 server below that build throws, so build 3620758 fails
      /// while 3620759 succeeds.
      /// </summary>
      private void InitializeVsanViewService()
      {
         if (_connection.ConnectivityService.IsApiVersionSupported(6, 5)
            || _connection.ConnectivityService.IsApiVersionSupported(6, 0)
            && int.Parse(_connection.ConnectivityService.BuildVersion) >= 3620759)
         {
            _vsanViewService = new VsanViewServiceImpl(this);
         }
         else
         {
            throw ExceptionHelper.CreateClientSideException("Storage_Impl_StorageClientManagerImpl_VsanViewNotSupportedBefore60u2",
               ErrorCategory.ClientError,
               null, null,
               typeof(NotSupported),
               ResourceHelper.ResourceService,
               _connection.ConnectionId);
         }
      }

      private void InitializeNfsService()
      {
         _nfsService = new NfsServiceImpl(this);
      }

      #endregion

      #region Private fields

      /// <summary>
      /// Tracks IO filter setup for the getter, which does not null-check _ioFilterService.
      /// </summary>
      private bool _isIOFilterServiceInitialized;

      private readonly VIAutomation _connection;
      private SpbmViewService _spbmViewService;
      private SpbmProfileServiceImpl _spbmProfileService;
      private SpbmComplianceServiceImpl _spbmComplianceService;
      private SpbmPlacementSolverServiceImpl _spbmPlacementSolverService;
      private SmsStorageServiceImpl _smsStorageService;
      private SpbmReplicationServiceImpl _spbmReplicationService;
      /// <summary>
      /// Set by InitializeSpbmViewService only when the server reports a replication manager, and
      /// read by InitializeReplicationService.
      /// </summary>
      private PbmReplicationManager _spbmReplicationManager;
      private VAIOFilterService _ioFilterService;
      private VsanService _vsanService;
      private VsanViewService _vsanViewService;
      private NfsService _nfsService;
      private SmsApi.SmsPortType _smsServiceProxy;
      private VDiskServiceImpl _vDiskService;
      private EncryptionServiceImpl _encryptionService;
      private IEndpointBehavior _smsSoapInterceptor;
      private CnsServiceImpl _cnsService;
      private VsanDataProtectionServiceImpl _vsanDataProtectionService;
      #endregion
   }


}
