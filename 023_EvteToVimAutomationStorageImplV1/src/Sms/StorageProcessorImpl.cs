/*
 * Represents a storage processor with a uuid and an array of alternate identifiers. Both are set
 * once by the internal constructor and read through getters.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class StorageProcessorImpl : Interop.V1.Sms.StorageProcessorInterop, StorageProcessor
    {
        private string[] _alternateIdentifier;
        private string _uuid;

        /// <summary>
        /// The alternateIdentifier array is not copied, so AlternateIdentifier returns the caller's
        /// own array.
        /// </summary>
        internal StorageProcessorImpl(string[] alternateIdentifier, string uuid)
        {
            _alternateIdentifier = alternateIdentifier;
            _uuid = uuid;
        }

        public string[] AlternateIdentifier
        {
            get { return _alternateIdentifier; }
        }

        public string Uuid
        {
            get { return _uuid; }
        }
    }
}
