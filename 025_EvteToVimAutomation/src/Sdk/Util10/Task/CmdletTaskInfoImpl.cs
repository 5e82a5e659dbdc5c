/*
 * Holds a cmdlet task's name and whether the caller asked for it to run asynchronously; both
 * values are fixed in the constructor and only read afterwards.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
   public class CmdletTaskInfoImpl : CmdletTaskInfo
   {
      private CmdletTaskName _name;
      private bool _isRequestedAsync;

      public CmdletTaskInfoImpl(CmdletTaskName name, bool isRequestedAsync)
      {
         _name = name;
         _isRequestedAsync = isRequestedAsync;
      }

      public CmdletTaskName Name
      {
         get { return _name; }
      }

      public bool IsRequestedAsync
      {
         get { return _isRequestedAsync; }
      }
   }
}
