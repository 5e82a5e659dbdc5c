/*
 * Implements VsanFaultDomain over only the string passed to StringWrapperImpl; its properties
 * raise when read.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanFaultDomain"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanFaultDomain : StringWrapperImpl, VsanFaultDomain
    {
        public StringWrapperVsanFaultDomain(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public Cluster Cluster => throw new NotImplementedException();

        /// <summary>
        /// ToVMHost is an ordinary method, not an iterator, so it throws as soon as it is called,
        /// before any enumeration.
        /// </summary>
        public IEnumerable<VMHost> ToVMHost() => throw new NotImplementedException();
    }
}
