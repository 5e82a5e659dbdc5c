/*
 * Specialises the SDK client-side task for this module. The two static Run overloads build a task,
 * start it through the base Run and return it, either tied to a server-side task with a progress
 * weight or as a local task. When the base has to turn a server error into an exception, the
 * conversion is handed to the client that owns the connection. GetClient works back from the
 * task's Uid to that client.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Task
{
   public class ClientSideTaskImpl : Sdk.Util10.Task.ClientSideTaskImpl, Interop.V1.Task.ClientSideTaskInterop
   {
      #region ClientSideTaskImpl Members

      protected Sdk.Interop.V1.Task.CmdletTaskInfo _cmdletTaskInfo;

      protected ClientSideTaskImpl(string name, string description,
         Interop.V1.Task.TaskInterop serverSideTask,
         double? serverSideTaskProgressWeight, TaskCompletedCallback callback)
         : base(name, description, serverSideTask, serverSideTaskProgressWeight, callback)
      { }

      protected ClientSideTaskImpl(string name, string description, TaskCompletedCallback callback)
         : base(name, description, callback)
      { }

      protected override System.Exception ConvertServerSideException(string errorId,
                                                                     Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory errorCategory,
                                                                     System.Exception ex,
                                                                     string connectionId)
      {
         // The client is looked up by the connection id that the base supplies, so the error
         // conversion rules are those of the connection the error came from.
         return ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connectionId)
            .ErrorService.ConvertRawServerException(errorId, errorCategory, ex);
      }

      public static ClientSideTaskImpl Run(string name, Interop.V1.Task.TaskInterop serverSideTask,
                               double? serverSideTaskProgressWeight,
                               TaskCompletedCallback callback)
      {
         // Description is null for tasks tied to a server-side task. Run starts the task before it
         // is returned, so the caller receives an already started task.
         var task = new ClientSideTaskImpl(name, null, serverSideTask, serverSideTaskProgressWeight, callback);
         task.Run();
         return task;
      }

      public static ClientSideTaskImpl Run(string name, string description, TaskCompletedCallback callback)
      {
         var task = new ClientSideTaskImpl(name, description, callback);
         task.Run();
         return task;
      }

      public Interop.V1.VIAutomation GetClient()
      {
         Interop.V1.VIAutomation client = null;

         // The connection part of the task's distinguished name decides the client. A task under
         // the local root has no connection, so null is returned for it without any lookup.
         var connectionId = DistinguishedName.GetConnectionDn(Uid);
         if (connectionId != DistinguishedName.LocalRootDn)
         {
            client = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connectionId);
         }
         return client;
      }

      #endregion

      #region VersionedObjectInterop Members

      T Sdk.Interop.VersionedObjectInterop.ConvertToVersion<T>()
      {
         // Casts through object; if this instance does not implement T, the cast throws
         // InvalidCastException.
         return (T)(object)this;
      }

      bool Sdk.Interop.VersionedObjectInterop.IsConvertableTo(System.Type toType)
      {
         return toType.IsInstanceOfType(this);
      }

      #endregion

      #region ClientSideTaskInterop Members

      public Sdk.Interop.V1.Task.CmdletTaskInfo CmdletTaskInfo
      {
         get { return _cmdletTaskInfo; }
         set { _cmdletTaskInfo = value; }
      }

      #endregion

      #region ExtensionData Members

      public object ExtensionData
      {
         get { return null; }
      }

      void Types.V1.ExtensionData.LockUpdates()
      {
      }

      void Types.V1.ExtensionData.UnlockUpdates()
      {
      }

      #endregion
   }
}
