/*
 * Lets a plain string be typed as a VsanIscsiTarget, so it fits any parameter or variable of that
 * interface. The class declares no state: the constructor gives the string to StringWrapperImpl.
 * None of the sixteen getters offer target data, whether value-typed like NumLuns and TcpPort or
 * references like StoragePolicy and IoOwnerVMHost.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanIscsiTarget"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanIscsiTarget : StringWrapperImpl, VsanIscsiTarget
    {
        /// <summary>
        /// str passes unchanged to the base constructor.
        /// </summary>
        public StringWrapperVsanIscsiTarget(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public Cluster Cluster => throw new NotImplementedException();

        public string IscsiQualifiedName => throw new NotImplementedException();

        /// <summary>
        /// An int has no way to mark absence, and this one does not yield 0 either: reading it
        /// throws, as reading TcpPort does.
        /// </summary>
        public int NumLuns => throw new NotImplementedException();

        public string NetworkInterface => throw new NotImplementedException();

        public VMHost IoOwnerVMHost => throw new NotImplementedException();

        public int TcpPort => throw new NotImplementedException();

        public string VsanHealth => throw new NotImplementedException();

        public SpbmStoragePolicy StoragePolicy => throw new NotImplementedException();

        /// <summary>
        /// A non-nullable enum, so no default member stands in for an unknown status; the getter
        /// throws instead.
        /// </summary>
        public SpbmComplianceStatusType SpbmComplianceStatus => throw new NotImplementedException();

        /// <summary>
        /// Nullable, but reading it throws instead of returning null.
        /// </summary>
        public VsanIscsiTargetAuthenticationType? AuthenticationType => throw new NotImplementedException();

        public string IncomingChapUser => throw new NotImplementedException();

        public string OutgoingChapUser => throw new NotImplementedException();

        public string[] AllowedInitiator => throw new NotImplementedException();
    }
}
