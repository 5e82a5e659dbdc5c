/*
 * Types a plain string as a VsanIscsiInitiatorGroup. The string goes to StringWrapperImpl, and
 * none of the five getters, Cluster and InitiatorName included, return data.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanIscsiInitiatorGroup"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanIscsiInitiatorGroup : StringWrapperImpl, VsanIscsiInitiatorGroup
    {
        /// <summary>
        /// Forwards str unchanged to the base constructor.
        /// </summary>
        public StringWrapperVsanIscsiInitiatorGroup(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public Cluster Cluster => throw new NotImplementedException();

        public string[] InitiatorName => throw new NotImplementedException();
    }
}
