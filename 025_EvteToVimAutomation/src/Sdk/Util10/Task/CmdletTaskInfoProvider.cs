using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
   /// <summary>
   /// Signature of the CmdletTaskInfoProvider callback supported
   /// by CoreUtilTask.GetCmdletTaskInfo function.
   /// </summary>
   /// <param name="task">
   /// The Task whose result will be obtained.
   /// </param>
   /// <returns>
   /// A CmdletTaskInfo instance that will provide conversion and additional
   /// functionality as needed.
   /// </returns>
   public delegate CmdletTaskInfo CmdletTaskInfoProvider(Types.V1.Task task);

   /// <summary>
   /// Special interface that allows a task to provide conversion of the result value
   /// on Success when the interface is implemented by the cmdlet info.
   /// </summary>
   public interface ResultConvertingCmdletTaskInfo : CmdletTaskInfo
   {
      /// <summary>
      /// This value will specify if any conversion is needed. 
      /// If true, this interface needs to be used before writing the task result.
      /// </summary>
      bool ConvertsOnSuccess { get; }

      /// <summary>
      /// Provides conversion of the task Result provided by the SDK Gateway
      /// into the required type (or a compliant object). 
      /// </summary>
      /// <param name="task">
      /// Task Object for the current task.
      /// </param>
      /// <param name="taskInfo">
      /// Task status provided by the SDK gateway indicating the completion status
      /// of the long running task. If cancelled, the gateway will not call this function as
      /// no result is expected.
      /// </param>
      /// <returns></returns>
      object ConvertResultOnSuccess(TaskInterop task, TaskInfo taskInfo);
   }
}
