/*
 * Implements SpbmReplicationGroup over only the string passed to StringWrapperImpl. Construction
 * succeeds, and each member fails at run time when it is used.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="SpbmReplicationGroup"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperSpbmReplicationGroup : StringWrapperImpl, SpbmReplicationGroup
    {
        public StringWrapperSpbmReplicationGroup(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public object ExtensionData => throw new NotImplementedException();

        /// <summary>
        /// LockUpdates and UnlockUpdates throw when called, so no lock, update and unlock sequence
        /// can run on this object.
        /// </summary>
        public void LockUpdates() => throw new NotImplementedException();

        public void UnlockUpdates() => throw new NotImplementedException();

        /// <summary>
        /// FaultDomain throws instead of yielding a StringWrapperSpbmFaultDomain or null.
        /// </summary>
        public SpbmFaultDomain FaultDomain => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        public SpbmReplicationState State => throw new NotImplementedException();

        /// <summary>
        /// IsSourceGroup throws rather than defaulting to false.
        /// </summary>
        public bool IsSourceGroup => throw new NotImplementedException();
    }
}
