/*
 * Extends the cmdlet task info with a converter delegate that turns a finished task and its
 * TaskInfo into a result object. ConvertResultOnSuccess simply invokes that delegate with the
 * arguments it receives.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
   public class ResultConvertingCmdletTaskInfoImpl : CmdletTaskInfoImpl, ResultConvertingCmdletTaskInfo
   {
      public delegate object ResultConverter(TaskInterop task, TaskInfo taskInfo);
      private readonly ResultConverter _resultConverterOnSuccess;

      public ResultConvertingCmdletTaskInfoImpl(CmdletTaskName name, bool isRequestedAsync,
                                                ResultConverter resultConverterOnSuccess)
         : base(name, isRequestedAsync)
      {
         if (resultConverterOnSuccess == null)
         {
            throw new ArgumentNullException("resultConverterOnSuccess");
         }

         _resultConverterOnSuccess = resultConverterOnSuccess;
      }

      public object ConvertResultOnSuccess(TaskInterop task, TaskInfo taskInfo)
      {
         return _resultConverterOnSuccess(task, taskInfo);
      }

      public bool ConvertsOnSuccess
      {
         // Always true for a constructed instance, because the constructor rejects a null
         // converter with ArgumentNullException.
         get { return _resultConverterOnSuccess != null; }
      }
   }

}
