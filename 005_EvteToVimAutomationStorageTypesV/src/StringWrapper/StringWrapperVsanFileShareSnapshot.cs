/*
 * Types a plain string as a VsanFileShareSnapshot. The string is handed to StringWrapperImpl, and
 * none of the six getters, FileShare included, carry snapshot data.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanFileShareSnapshot"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanFileShareSnapshot : StringWrapperImpl, VsanFileShareSnapshot
    {
        public StringWrapperVsanFileShareSnapshot(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public VsanFileShare FileShare => throw new NotImplementedException();

        /// <summary>
        /// Nullable like UsedCapacityGB, yet reading it throws rather than yielding null.
        /// </summary>
        public DateTime? CreationTime => throw new NotImplementedException();

        public decimal? UsedCapacityGB => throw new NotImplementedException();
    }
}
