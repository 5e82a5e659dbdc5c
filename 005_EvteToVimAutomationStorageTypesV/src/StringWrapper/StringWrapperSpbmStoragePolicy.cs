/*
 * Implements SpbmStoragePolicy over only the string passed to StringWrapperImpl. The object can be
 * typed as a policy, while each property read and each lock call fails when it is made.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="SpbmStoragePolicy"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperSpbmStoragePolicy : StringWrapperImpl, SpbmStoragePolicy
    {
        public StringWrapperSpbmStoragePolicy(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public object ExtensionData => throw new NotImplementedException();

        /// <summary>
        /// Both lock methods throw, so the object cannot go through an update cycle.
        /// </summary>
        public void LockUpdates() => throw new NotImplementedException();

        public void UnlockUpdates() => throw new NotImplementedException();

        public string CreatedBy => throw new NotImplementedException();

        /// <summary>
        /// DateTime members throw rather than returning default(DateTime), so no made-up time
        /// reaches callers.
        /// </summary>
        public DateTime CreationTime => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        public string LastUpdatedBy => throw new NotImplementedException();

        public DateTime LastUpdatedTime => throw new NotImplementedException();

        /// <summary>
        /// Version is nullable but still throws instead of returning null.
        /// </summary>
        public long? Version => throw new NotImplementedException();

        /// <summary>
        /// Rule and component arrays throw rather than being empty, so enumerating them fails.
        /// </summary>
        public SpbmRuleSet[] AnyOfRuleSets => throw new NotImplementedException();

        public SpbmRule[] CommonRule => throw new NotImplementedException();

        public SpbmStoragePolicyComponent[] CommonStoragePolicyComponent => throw new NotImplementedException();

        public SpbmStoragePolicyCategoryType PolicyCategory => throw new NotImplementedException();
    }
}
