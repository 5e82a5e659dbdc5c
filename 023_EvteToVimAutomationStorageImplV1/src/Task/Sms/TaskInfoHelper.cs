/*
 * Immutable task-info objects that tag replication cmdlet tasks (sync, prepare failover, reverse
 * replicate, failover) with a task name and the inputs that result handling needs. Each class
 * implements StorageCmdletTaskInfo and exposes a Name fixed when the instance is created. Any
 * constructor arguments are kept in readonly fields, and the getters return them unchanged. None
 * of these classes derives from VsanTaskInfo, so the vSAN branch of the task result converter does
 * not match them.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms
{
    #region SyncReplicationGoupTaskInfo

    /// <summary>
    /// Implementation of the sms task info for syncing a replication group.
    /// </summary>
    internal class SyncReplicationGoupTaskInfo : StorageCmdletTaskInfo
    {
        #region Constructor

        /// <summary>
        /// Stores the list and the provider as given, with no null checks. The list is held by
        /// reference, not copied, so later changes by the caller show through ReplicationGroup.
        /// </summary>
        public SyncReplicationGoupTaskInfo(List<SpbmReplicationGroup> rgList,
            VasaProvider provider)
        {
            _rgList = rgList;
            _vasaProvider = provider;
        }

        #endregion

        #region Public properties

        public List<SpbmReplicationGroup> ReplicationGroup { get { return _rgList; } }

        public VasaProvider VasaProvider { get { return _vasaProvider; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly List<SpbmReplicationGroup> _rgList;
        private readonly VasaProvider _vasaProvider;

        /// <summary>
        /// The field initializer runs for each instance, so each info gets its own CmdletTaskName
        /// built from the fixed string.
        /// </summary>
        private readonly CmdletTaskName _name =
            new CmdletTaskName("SyncReplicationGroup");

        #endregion
    }

    #endregion

    #region PrepareFailoverCmdletTaskInfo

    /// <summary>
    /// Implementation of the sms task info for preparing failover.
    /// </summary>
    internal class PrepareFailoverCmdletTaskInfo : StorageCmdletTaskInfo
    {
        #region Public properties

        /// <summary>
        /// There is no constructor and no inputs, so this Name is the only thing the info carries.
        /// </summary>
        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private members

        private readonly CmdletTaskName _name =
            new CmdletTaskName("PrepareFailover");

        #endregion
    }

    #endregion

    #region ReverseReplicateCmdletTaskInfo

    /// <summary>
    /// Implementation of the sms task info for reverse replication CMDLET.
    /// </summary>
    internal class ReverseReplicateCmdletTaskInfo : StorageCmdletTaskInfo
    {
        #region Constructor

        /// <summary>
        /// Only the provider is kept; unlike the sync info, no replication groups are stored.
        /// </summary>
        public ReverseReplicateCmdletTaskInfo(VasaProvider provider)
        {
            _vasaProvider = provider;
        }

        #endregion

        #region Public properties

        public VasaProvider VasaProvider { get { return _vasaProvider; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private variables

        private readonly VasaProvider _vasaProvider;

        private readonly CmdletTaskName _name =
            new CmdletTaskName("ReverseReplicate");

        #endregion
    }

    #endregion

    #region FailoverReplicationGroupTaskInfo

    /// <summary>
    /// Implementation of task info for failover replication group task.
    /// </summary>
    internal class FailoverReplicationGroupTaskInfo : StorageCmdletTaskInfo
    {
        #region Constructor

        /// <summary>
        /// Unlike the other infos here, the task name comes from the caller rather than a fixed
        /// string. The same class therefore carries whatever name is passed. Both flags are stored
        /// exactly as given.
        /// </summary>
        public FailoverReplicationGroupTaskInfo(bool isPlanned,
            bool checkOnly, string taskName)
        {
            _isPlanned = isPlanned;
            _checkOnly = checkOnly;
            _name = new CmdletTaskName(taskName);
        }

        #endregion

        #region Public properties

        public bool IsPlannedFailover { get { return _isPlanned; } }

        public bool CheckOnly { get { return _checkOnly; } }

        public CmdletTaskName Name { get { return _name; } }

        #endregion

        #region Private data

        private readonly bool _isPlanned;
        private readonly bool _checkOnly;
        private readonly CmdletTaskName _name;

        #endregion
    }

    #endregion
}
