/*
 * Output item a worker posts when done, so the dispatcher's drain loop stops waiting on it.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class CmdletWorkerFinished : CmdletWorkerOutput
   {
      /// <summary>
      /// Compared with the dispatcher's in-flight worker list to remove this worker.
      /// </summary>
      public CmdletWorker Worker { get; private set; }
      public CmdletWorkerFinished(String connectionId, CmdletWorker worker) : base(connectionId)
      {
         Worker = worker;
      }
   }
}
