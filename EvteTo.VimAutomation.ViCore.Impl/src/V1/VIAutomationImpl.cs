using EvteTo.VimAutomation.ViCore.Impl.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

namespace EvteTo.VimAutomation.ViCore.Impl.V1
{
   /// <summary>
   /// One VI server connection: the binding client behind ConnectivityService, and the services the
   /// parts call, each created with the client.
   /// </summary>
   public class VIAutomationImpl : VIAutomationBase
   {
      private readonly ConnectivityServiceImpl _connectivityService;
      private readonly InventoryServiceImpl _inventoryService;
      private readonly MoServiceImpl _moService;
      private readonly TaskServiceImpl _taskService;
      private readonly StorageServiceImpl _storageService;
      private readonly ErrorServiceImpl _errorService = new ErrorServiceImpl();
      private readonly MoCacheServiceImpl _moCacheService = new MoCacheServiceImpl();
      private readonly VirtualDeviceServiceImpl _virtualDeviceService;

      public VIAutomationImpl()
      {
         _connectivityService = new ConnectivityServiceImpl(this);
         _inventoryService = new InventoryServiceImpl(this);
         _moService = new MoServiceImpl(this);
         _taskService = new TaskServiceImpl(this);
         _storageService = new StorageServiceImpl(this);
         _virtualDeviceService = new VirtualDeviceServiceImpl(this);
      }

      /// <summary>
      /// "/VIServer=user@server:port/", known once the client has logged in.
      /// </summary>
      public override string ConnectionId => _connectivityService.ConnectionId;

      public override int RefCount { get; set; }

      public override string ServerUri => _connectivityService.ViNetClient?.ServiceUrl;

      /// <summary>
      /// The server's name, as messages that name the client show it.
      /// </summary>
      public override string ToString() => _connectivityService.ServerAddress;

      public override ErrorService ErrorService => _errorService;

      public override ConnectivityService ConnectivityService => _connectivityService;

      internal ConnectivityServiceImpl Connectivity => _connectivityService;

      public override InventoryService InventoryService => _inventoryService;

      internal InventoryServiceImpl Inventory => _inventoryService;

      public override MoService MoService => _moService;

      internal MoServiceImpl Mo => _moService;

      public override MoCacheService MoCacheService => _moCacheService;

      public override TaskService TaskService => _taskService;

      internal TaskServiceImpl Tasks => _taskService;

      public override StorageService StorageService => _storageService;

      public override VirtualDeviceService VirtualDeviceService => _virtualDeviceService;

      public override CisService CisService => _cisService ??= new CisServiceImpl(this);

      private CisServiceImpl _cisService;

      public override ProgressReporter ProgressReporter { get; } = new ProgressReporterImpl();
   }

   /// <summary>
   /// Holds the step a long operation of this connection is on.
   /// </summary>
   public class ProgressReporterImpl : ProgressReporter
   {
      public string Activity { get; set; }
   }
}
