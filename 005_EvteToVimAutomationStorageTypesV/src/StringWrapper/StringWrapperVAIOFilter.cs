/*
 * Implements VAIOFilter over only the string passed to StringWrapperImpl. The object builds fine,
 * and reading any filter member raises.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VAIOFilter"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVAIOFilter : StringWrapperImpl, VAIOFilter
    {
        public StringWrapperVAIOFilter(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public string Vendor => throw new NotImplementedException();

        public string Version => throw new NotImplementedException();

        public string Description => throw new NotImplementedException();

        /// <summary>
        /// ReleaseDate throws rather than returning default(DateTime).
        /// </summary>
        public DateTime ReleaseDate => throw new NotImplementedException();

        /// <summary>
        /// Cluster throws instead of returning null, so even a null test on it fails.
        /// </summary>
        public Cluster Cluster => throw new NotImplementedException();
    }
}
