/*
 * Declares how a worker is built for one connection id, given a ThreadSafeList output sink and a
 * list of VIObjectCoreInterop objects.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public interface ParallelConnectionExecutor
   {
      CmdletWorker CreateWorker(ThreadSafeList outputSink,
                                string connectionId,
                                List<VIObjectCoreInterop> moList);
      void WriteOutput(object obj);

   }
}
