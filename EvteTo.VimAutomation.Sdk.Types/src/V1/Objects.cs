using System;

namespace EvteTo.VimAutomation.Sdk.Types.V1
{
   /// <summary>
   /// An object known to the core service: Id is its own key, Uid its distinguished name.
   /// </summary>
   public interface VIObjectCore
   {
      string Id { get; }

      string Uid { get; }
   }

   public interface NamedObject
   {
      string Name { get; }
   }

   public interface VIObject : VIObjectCore, NamedObject
   {
      new string Id { get; }

      new string Name { get; }
   }

   /// <summary>
   /// A session with a server; its Uid is the connection distinguished name.
   /// </summary>
   public interface VIConnection : VIObject
   {
      Uri ServiceUri { get; }

      string SessionSecret { get; }

      string User { get; }

      bool IsConnected { get; }
   }

   public enum TaskState
   {
      Unknown,
      Queued,
      Running,
      Success,
      Error,
      Aborted,

      // Other names the callers use for the same states.
      Started = Running, Finished = Success, Failed = Error
   }

   public interface Task : VIObject
   {
      string Description { get; }

      TaskState State { get; }

      bool IsCancelable { get; }

      float PercentComplete { get; }

      DateTime StartTime { get; }

      DateTime? FinishTime { get; }

      string ObjectId { get; }

      object Result { get; }
   }

   public interface SnapinVersion
   {
      string Name { get; }

      string Description { get; }

      Version Version { get; }
   }
}
