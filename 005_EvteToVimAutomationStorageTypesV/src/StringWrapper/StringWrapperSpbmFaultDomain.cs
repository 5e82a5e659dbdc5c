/*
 * Implements SpbmFaultDomain over only the string given to StringWrapperImpl. Construction
 * succeeds, and any later read of a fault-domain member raises.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="SpbmFaultDomain"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperSpbmFaultDomain : StringWrapperImpl, SpbmFaultDomain
    {
        public StringWrapperSpbmFaultDomain(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        /// <summary>
        /// The links to StorageArray and VasaProvider throw rather than returning null, so a null
        /// check on them fails too.
        /// </summary>
        public VasaStorageArray StorageArray => throw new NotImplementedException();

        public VasaProvider VasaProvider => throw new NotImplementedException();
    }
}
