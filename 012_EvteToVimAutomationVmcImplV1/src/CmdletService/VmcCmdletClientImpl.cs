/*
 * Bundles one connection's CIS client with a set of per-area service objects. The constructor
 * stores the client first and then creates each service, handing it this instance so it can reach
 * the connection. The connection id, default organization, server name, access token and service
 * stubs are not cached. Each is read through the stored client's connection service on every
 * access, so they follow whatever that service currently reports.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   /// <summary>
   ///    Contains information about a VMC cmdlet client.
   /// </summary>
   public class VmcCmdletClientImpl : VmcCmdletClient
   {
      /// <summary>
      /// Set once in the constructor; every connection-derived property and GetStub read through
      /// it, so it must not be null.
      /// </summary>
      private readonly VmcCisClient bo;
      /// <summary>
      /// Each service field is readonly and created once per client, so all callers of one client
      /// share the same service instances.
      /// </summary>
      private readonly SddcService bp;
      private readonly OrganizationService bq;
      private readonly TaskService br;
      private readonly AwsAccountService bs;

      private readonly ISddcClusterService bt;

      private readonly IEdrsPolicyService bu;

      private readonly ISiteRecoveryService bv;

      private readonly SddcGroupService bw;

      /// <summary>
      ///    CIS V1 client.
      /// </summary>
      public VmcCisClient ViewCisClient
      {
         // DebuggerStepThrough keeps the debugger from stepping into these plain field getters.
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bo;
         }
      }

      /// <inheritdoc />
      public SddcService SddcService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bp;
         }
      }

      /// <inheritdoc />
      public OrganizationService OrganizationService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bq;
         }
      }

      /// <inheritdoc />
      public TaskService TaskService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return br;
         }
      }

      /// <inheritdoc />
      public AwsAccountService AwsAccountService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bs;
         }
      }

      /// <inheritdoc />
      public ISddcClusterService SddcClusterService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bt;
         }
      }

      /// <inheritdoc />
      public IEdrsPolicyService EdrsPolicyService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bu;
         }
      }

      /// <inheritdoc />
      public ISiteRecoveryService SiteRecoveryService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bv;
         }
      }

      /// <inheritdoc />
      public SddcGroupService SddcGroupService
      {
         [System.Diagnostics.DebuggerStepThrough] get
         {
            return bw;
         }
      }

       /// <summary>
       ///   Service object for outposts.
       /// </summary>
       public OutpostService OutpostService { get; }

       /// <summary>
      ///    Initializes the cmdlet client.
      /// </summary>
      /// <param name="viewCisClient">The original CIS client.</param>
      public VmcCmdletClientImpl(VmcCisClient viewCisClient)
      {
         // Assigned first, so ViewCisClient is already set when each service constructor below
         // receives this instance.
         bo = viewCisClient;
         bp = new SddcServiceImpl(this);
         bq = new OrganizationServiceImpl(this);
         br = new TaskServiceImpl(this);
         bs = new AwsAccountServiceImpl(this);
         bt = new SddcClusterService(this);
         bu = new EdrsPolicyServiceImpl(this);
         bv = new SiteRecoveryServiceImpl(this);
         bw = new SddcGroupServiceImpl(this);
         // A get-only auto-property, so like the readonly fields it can be set only here.
         OutpostService = new OutpostServiceImpl(this);
      }

      /// <summary>
      ///     Gets connection uid string
      /// </summary>
      public string ConnectionId => ViewCisClient.Uid;

      /// <summary>
      /// Default organization.
      /// </summary>
      public string DefaultOrganization => ViewCisClient.ConnectionService.OrganizationId;

      /// <summary>
      /// Server name
      /// </summary>
      public string ServerName => ViewCisClient.ConnectionService.ServerName;

      /// <summary>
      /// Access token to the server.
      /// </summary>
      public System.Security.SecureString AccessToken => ViewCisClient.ConnectionService.AccessToken;

      /// <summary>
      /// Get service.
      /// </summary>
      /// <typeparam name="T">Service type</typeparam>
      /// <returns>Service stub</returns>
      public T GetStub<T>() where T : evteto.vapi.bindings.IService
      {
         // Each call asks the connection service again; any caching of stubs is up to that
         // service.
         return ViewCisClient.ConnectionService.GetService<T>();
      }
   }
}
