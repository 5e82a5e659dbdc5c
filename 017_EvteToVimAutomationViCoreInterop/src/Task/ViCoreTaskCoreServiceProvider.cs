/*
 * Extends the SDK task service provider so that converters can be registered and removed, each
 * turning a task and its info into a result.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Task
{
   /// <summary>
   /// The bool return tells whether a result was produced, and the value itself comes back through
   /// the out parameter.
   /// </summary>
   public delegate bool TaskResultConverterDelegate(TaskInterop task, EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo taskInfo, out object convertedResult);

   public interface ViCoreTaskCoreServiceProvider : TaskCoreServiceProvider
   {
      void AddTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskResultConverterDelegate converter);

      bool RemoveTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskResultConverterDelegate converter);
   }
}
