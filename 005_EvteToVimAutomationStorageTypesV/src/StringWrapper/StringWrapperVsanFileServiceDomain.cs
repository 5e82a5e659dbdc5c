/*
 * Lets a plain string be typed as a VsanFileServiceDomain, so the wrapper fits any parameter or
 * variable of that interface. The class keeps no state of its own: the constructor hands the
 * string to StringWrapperImpl, and none of the seven interface getters give a caller domain data.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanFileServiceDomain"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanFileServiceDomain : StringWrapperImpl, VsanFileServiceDomain
    {
        /// <summary>
        /// Passes str on to the base constructor unchanged; this constructor does no check of its
        /// own on null or empty input.
        /// </summary>
        public StringWrapperVsanFileServiceDomain(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public VsanFileServerIPConfig[] FileServerIPConfig => throw new NotImplementedException();

        public Cluster Cluster => throw new NotImplementedException();

        public string[] DnsServerAddress => throw new NotImplementedException();

        public string[] DnsSuffix => throw new NotImplementedException();
    }
}
