/*
 * Bundles a VIServer connection with three SPBM service objects (compliance, placement solver and
 * profile) into one read-only SpbmServer handle. The constructor stores each argument as given,
 * and the getters return those same references.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal class SpbmServerImpl : SpbmServer
   {
      /// <summary>
      /// These fields are set only in the constructor and never reassigned, so each getter returns
      /// the same object for the life of the instance.
      /// </summary>
      private VIServer _viServer;
      private SpbmComplianceService _spbmComplianceService;
      private SpbmPlacementSolverService _spbmPlacementSolverService;
      private SpbmProfileService _spbmProfileService;

      /// <summary>
      /// Nothing here checks for null or ties the services to the server, so pairing them correctly
      /// is left to the caller.
      /// </summary>
      internal SpbmServerImpl(
         VIServer server,
         SpbmComplianceService spbmComplianceService,
         SpbmPlacementSolverService spbmPlacementSolverService,
         SpbmProfileService spbmProfileService)
      {
         _viServer = server;
         _spbmComplianceService = spbmComplianceService;
         _spbmPlacementSolverService = spbmPlacementSolverService;
         _spbmProfileService = spbmProfileService;
      }

      public VIServer VIServer
      {
         get
         {
            return _viServer;
         }
      }

      public SpbmComplianceService SpbmComplianceService
      {
         get
         {
            return _spbmComplianceService;
         }
      }

      public SpbmPlacementSolverService SpbmPlacementSolverService
      {
         get
         {
            return _spbmPlacementSolverService;
         }
      }

      public SpbmProfileService SpbmProfileService
      {
         get
         {
            return _spbmProfileService;
         }
      }
   }
}
