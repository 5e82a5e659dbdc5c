using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Tasks
{
   /// <summary>
   /// Extension methods for the VapiTask object.
   /// </summary>
   public static class TaskExtensionMethods
   {
      /// <summary>
      /// Extension method to convert a VAPI Task Object to a Vmc Task Object.
      /// </summary>
      /// <param name="task"> The VAPI Task. </param>
      /// <param name="connectionId"> The GUID for the connection. </param>
      /// <returns> A VmcTask object </returns>
      public static TaskInterop ToVmcTask(this evteto.vmc.model.Task task, string connectionId)
      {
         // Overload with no description; it passes null to the wrapper.
         return new VmcTaskImpl(task, connectionId, null);
      }

      /// <summary>
      /// Extension method to convert a VAPI Task Object to a Vmc Task Object.
      /// </summary>
      /// <param name="task"> The VAPI Task. </param>
      /// <param name="connectionId"> The GUID for the connection. </param>
      /// <returns> A VmcTask object </returns>
      public static TaskInterop ToVmcTask(this evteto.vmc.model.Task task, string connectionId, string description)
      {
         // Same wrapping as above, with a caller-supplied description.
         return new VmcTaskImpl(task, connectionId, description);
      }

      /// <summary>
      /// Extension method to convert a VAPI Task Object to a Vmc Task Object.
      /// </summary>
      /// <param name="task"> The VAPI Task. </param>
      /// <param name="connectionId"> The GUID for the connection. </param>
      /// <returns> A VmcTask object </returns>
      public static TaskInterop ToVmcTask(this evteto.model.Task task, string connectionId)
      {
         // Covers the Task type from the evteto.model namespace, which is a different type from
         // the VMC one; no description is passed.
         return new VmcTaskImpl(task, connectionId, null);
      }

      /// <summary>
      /// Extension method to convert a VAPI Task Object to a Vmc Task Object.
      /// </summary>
      /// <param name="task"> The VAPI Task. </param>
      /// <param name="connectionId"> The GUID for the connection. </param>
      /// <returns> A VmcTask object </returns>
      public static TaskInterop ToVmcTask(this evteto.model.Task task, string connectionId, string description)
      {
         // Same evteto.model Task type as above, with a caller-supplied description.
         return new VmcTaskImpl(task, connectionId, description);
      }

      /// <summary>
      /// Wraps a DRaaS task; unlike the other task types, this one has only an overload that takes
      /// a description.
      /// </summary>
      public static TaskInterop ToVmcTask(this evteto.vmc.draas.model.Task task, string connectionId, string description) 
      {
         // All overloads build the same VmcTaskImpl wrapper, so every task type ends up as the
         // same TaskInterop.
         return new VmcTaskImpl(task, connectionId, description);
      }
   }
}
