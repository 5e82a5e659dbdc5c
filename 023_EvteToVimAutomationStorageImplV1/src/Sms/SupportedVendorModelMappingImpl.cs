/*
 * Maps a model identifier to a vendor identifier as a pair of strings. Both are set once by the
 * internal constructor and returned unchanged.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class SupportedVendorModelMappingImpl : Interop.V1.Sms.SupportedVendorModelMappingInterop, SupportedVendorModelMapping
    {
        private string _modelId;
        private string _vendorId;

        /// <summary>
        /// Model comes first and vendor second. Both are strings, so a call with the two swapped
        /// still compiles and silently reverses the mapping.
        /// </summary>
        internal SupportedVendorModelMappingImpl(string modelId, string vendorId)
        {
            _modelId = modelId;
            _vendorId = vendorId;
        }

        public string ModelId
        {
            get { return _modelId; }
        }

        public string VendorId
        {
            get { return _vendorId; }
        }
    }
}
