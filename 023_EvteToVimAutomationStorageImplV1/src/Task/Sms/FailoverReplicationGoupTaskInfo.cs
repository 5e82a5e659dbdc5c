/*
 * Holds the options for a replication-group failover task: planned or not, check-only or not, and
 * a Hashtable, all set once in the constructor and exposed read-only beside a task name.
 */
using System.Collections;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms
{
   internal class FailoverReplicationGoupTaskInfo : StorageCmdletTaskInfo, CmdletTaskInfo
   {
      private readonly bool _isPlanned;
      private readonly bool _checkOnly;
      /// <summary>
      /// Only the reference is readonly, so changes the caller makes to the Hashtable afterwards
      /// show through SourceVvolMap.
      /// </summary>
      private readonly Hashtable _vvolIdToContainerIdMap;
      /// <summary>
      /// Every instance shares this same task name.
      /// </summary>
      private readonly CmdletTaskName _name = new CmdletTaskName("FailoverReplicationGroup");

      public bool IsPlannedFailover
      {
         get { return _isPlanned; }
      }

      public bool CheckOnly
      {
         get { return _checkOnly; }
      }

      public Hashtable SourceVvolMap
      {
         get { return _vvolIdToContainerIdMap; }
      }

      public CmdletTaskName Name
      {
         get { return _name; }
      }

      public FailoverReplicationGoupTaskInfo(
         bool isPlanned,
         bool checkOnly,
         Hashtable sourceVvolMap)
      {
         _isPlanned = isPlanned;
         _checkOnly = checkOnly;
         _vvolIdToContainerIdMap = sourceVvolMap;
      }
   }
}
