using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmVendorInfoImpl : SpbmVendorInfoInterop
    {
        private string _name;
        private string _vendorUid;
        private string _summary;
        private string _schemaNamespace;
        private string _schemaVersion;

        internal SpbmVendorInfoImpl(string name,
                                    string vendorUid,
                                    string summary,
                                    string schemaNamespace,
                                    string schemaVersion)
        {
            _name = name;
            _vendorUid = vendorUid;
            _summary = summary;
            _schemaNamespace = schemaNamespace;
            _schemaVersion = schemaVersion;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string VendorUid
        {
            get
            {
                return _vendorUid;
            }
        }

        public string Summary
        {
            get
            {
                return _summary;
            }
        }

        public string SchemaNamespace
        {
            get
            {
                return _schemaNamespace;
            }
        }

        public string SchemaVersion
        {
            get
            {
                return _schemaVersion;
            }
        }
    }
}
