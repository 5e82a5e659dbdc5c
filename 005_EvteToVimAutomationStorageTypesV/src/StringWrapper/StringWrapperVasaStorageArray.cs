/*
 * Implements VasaStorageArray over only the string passed to StringWrapperImpl. It can be typed as
 * an array, but reading any array member raises.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VasaStorageArray"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVasaStorageArray : StringWrapperImpl, VasaStorageArray
    {
        public StringWrapperVasaStorageArray(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public string ModelId => throw new NotImplementedException();

        public string VendorId => throw new NotImplementedException();

        /// <summary>
        /// Priority throws rather than returning 0, so ordering arrays by it fails on this object.
        /// </summary>
        public int Priority => throw new NotImplementedException();

        public string Firmware => throw new NotImplementedException();

        /// <summary>
        /// The interface-name arrays throw instead of being empty.
        /// </summary>
        public string[] SupportedBlockInterface => throw new NotImplementedException();

        public string[] SupportedFileSystemInterface => throw new NotImplementedException();

        public string[] AlternateName => throw new NotImplementedException();

        /// <summary>
        /// Provider throws, so there is no path from here to a VasaProvider.
        /// </summary>
        public VasaProvider Provider => throw new NotImplementedException();
    }
}
