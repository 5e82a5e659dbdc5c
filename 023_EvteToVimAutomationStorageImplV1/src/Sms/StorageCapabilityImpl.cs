/*
 * Represents a storage capability as a name, a uuid and a description. These are stored once by
 * the internal constructor and returned unchanged by read-only getters.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class StorageCapabilityImpl : Interop.V1.Sms.StorageCapabilityInterop, StorageCapability
    {
        private string _name;
        private string _uuid;
        private string _description;

        /// <summary>
        /// Takes the three strings in the order name, uuid, description. Swapping two of them still
        /// compiles and would go unnoticed.
        /// </summary>
        internal StorageCapabilityImpl(string name, string uuid, string description)
        {
            _name = name;
            _uuid = uuid;
            _description = description;
        }

        public string Name
        {
            get { return _name; }
        }

        public string Uuid
        {
            get { return _uuid; }
        }

        public string Description
        {
            get { return _description; }
        }
    }
}
