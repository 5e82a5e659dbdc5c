using EvteTo.Vim;
using EvteTo.VimAutomation.Vds.Impl.V1.Service;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Implementation of the Vds connection object.
   /// Implements VDClient.
   /// </summary>
   internal class VDClientImpl : VDClient
   {
      private readonly VIAutomation _connection;

      /// <summary>
      /// Resolved lazily on first use of VdsVimClient and then cached for this client.
      /// </summary>
      VimClient _vdsVimClient;

      // The service implementations
      private readonly VDSwitchServiceImpl _vdSwitchService;
     
      private readonly VDPortgroupServiceImpl _portgroupService;

      VDPolicyServiceImpl _policyService;

      /// <summary>Initializes a new instance of the
      /// <see cref="VDClientImpl">VDClientImpl</see> class.</summary>
      /// <param name="connection">The connection with which the created object
      /// should be associated.</param>
      public VDClientImpl(VIAutomation connection)
      {
         _connection = connection;

         // Services receive this client so they share its connection; all are created eagerly in
         // the constructor.
         _vdSwitchService = new VDSwitchServiceImpl(this);
         _portgroupService = new VDPortgroupServiceImpl(this);
         _policyService = new VDPolicyServiceImpl(this);
      }
   
      /// <summary>
      /// The CoreService connection that is associated with this VDClientImpl.
      /// </summary>
      public VIAutomation VIClient
      {
         get { return _connection; }
      }

      #region Service interface implementations

      /// <summary>
      /// Explicit interface implementation for VDClient.VDSwitchService. Provides
      /// a VDSwitchService object that can be used to access all Vds-related services.
      /// </summary>
      VDSwitchService VDClient.VDSwitchService
      {
         get { return _vdSwitchService; }
      }

      /// <summary>
      /// Provides an implementation of the VDSwitchService
      /// </summary>
      internal VDSwitchServiceImpl VDSwitchService
      {
         get { return _vdSwitchService; }
      }

      /// <summary>
      /// Explicit interface implementation for VDClient.VDPortgroupService. Provides
      /// a VDPortgroupService object that can be used to access all VDPortgroup-related services.
      /// </summary>
      VDPortgroupService VDClient.VDPortgroupService
      {
         get { return _portgroupService; }
      }

      /// <summary>
      /// Provides an implementation of the VDPortgroupService
      /// </summary>
      internal VDPortgroupServiceImpl VDPortgroupService
      {
         get { return _portgroupService; }
      }

      /// <summary>
      /// Explicit interface implementation for VDClient.VDPolicyService. Provides
      /// a VDPolicyService object that can be used to access the VDPolicy-related services.
      /// </summary>
      VDPolicyService VDClient.VDPolicyService
      {
         get { return _policyService; }
      }

      /// <summary>
      /// Provides an implementation of the VDPolicyService
      /// </summary>
      internal VDPolicyServiceImpl VDPolicyService
      {
         get { return _policyService; }
      }

      #endregion

      /// <summary>
      /// Encapsulation for the Vim Service client.
      /// </summary>
      public VimClient VdsVimClient
      {
         get 
         {
            // Cached after the first read, so a later change of the connection's client is not
            // picked up.
            if (_vdsVimClient == null)
            {
               InitializeVimClient();
            }
            return _vdsVimClient;
         }
      }

      /// <summary>
      /// Helper method that initializes the high level Vim Service client for Net SDK. 
      /// </summary>
      private void InitializeVimClient()
      {
         // Reuses the connection's existing client rather than opening a new one.
         _vdsVimClient = _connection.ConnectivityService.ViNetClient;
      }
   }
}
