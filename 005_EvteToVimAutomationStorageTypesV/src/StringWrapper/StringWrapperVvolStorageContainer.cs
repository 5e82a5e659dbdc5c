/*
 * Types a plain string as a VvolStorageContainer. The string is handed to StringWrapperImpl, and
 * the five getters and both methods give no container data or behaviour.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VvolStorageContainer"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVvolStorageContainer : StringWrapperImpl, VvolStorageContainer
    {
        public StringWrapperVvolStorageContainer(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public object ExtensionData => throw new NotImplementedException();

        /// <summary>
        /// The methods throw just as the properties do, so calling LockUpdates or UnlockUpdates on
        /// a wrapper fails rather than doing nothing.
        /// </summary>
        public void LockUpdates() => throw new NotImplementedException();

        public void UnlockUpdates() => throw new NotImplementedException();

        public decimal MaxVvolSizeGB => throw new NotImplementedException();
    }
}
