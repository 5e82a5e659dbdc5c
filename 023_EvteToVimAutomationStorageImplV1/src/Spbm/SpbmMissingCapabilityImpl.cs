/*
 * Represents a storage capability known only by its namespace and id. IsCapabilityMissing reports
 * true, and every descriptive member returns null, false or None. For namespace "ns" and id "x",
 * Id and Uid are "ns.x", while Name, which ToString also returns, is "ns.x (missing)".
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmMissingCapabilityImpl : SpbmMissingCapabilityInterop
    {
        private string _namespace;
        private string _id;

        internal SpbmMissingCapabilityImpl(string nameSpace, string id)
        {
            _namespace = nameSpace;
            _id = id;
        }

        public string Name
        {
            // The suffix lets output tell this capability apart from one whose details were
            // resolved, even though both share the same "ns.x" id form.
            get { return string.Format("{0}.{1} (missing)", _namespace, _id); }
        }

        public string Id
        {
            get { return string.Format("{0}.{1}", _namespace, _id); }
	}

        public string Uid
        {
            get { return string.Format("{0}.{1}", _namespace, _id); }
	}

        public bool IsCapabilityMissing
        {
            get { return true; }
        }

        public string Namespace
        {
            get { return _namespace; }
        }

        public string Category
        {
            get { return null; }
        }

        public SpbmLineOfServiceType SpbmLineOfServiceType
        {
            get { return SpbmLineOfServiceType.None; }
        }

        public string[] CompatibleNamespace
        {
            get { return null; }
        }

        public string Description
        {
            get { return null; }
        }

        public string FriendlyName
        {
            get { return null; }
        }

        public System.Type ValueCollectionType
        {
            get { return null; }
        }

        public System.Type ValueType
        {
            get { return null; }
        }

        public bool Mandatory
        {
            get { return false; }
        }

        public object AllowedValue
        {
            get { return null; }
        }

        public object DefaultValue
        {
            get { return null; }
        }

        /// <summary>
        /// Hint and AllowMultipleConstraints are nullable but report false rather than null.
        /// </summary>
        public bool? Hint
        {
            get { return false; }
        }

        public bool? AllowMultipleConstraints
        {
            get { return false; }
        }

        public string KeyId
        {
            get { return null; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
