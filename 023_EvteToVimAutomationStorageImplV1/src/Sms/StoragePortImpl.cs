/*
 * Represents a storage port with a uuid, a type string and an array of alternate names. All three
 * are set once by the internal constructor and read through getters.
 */
using System;

using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class StoragePortImpl : Interop.V1.Sms.StoragePortInterop, StoragePort
    {
        private string[] _alternateName;
        private string _type;
        private string _uuid;

        /// <summary>
        /// The parameters come as alternateName, uuid, type, which differs from the field order, so
        /// callers must pass uuid before type. The array is kept by reference.
        /// </summary>
        internal StoragePortImpl(string[] alternateName, string uuid, string type)
        {
            _alternateName = alternateName;
            _uuid = uuid;
            _type = type;
        }

        public string[] AlternateName
        {
            get { return _alternateName; }
        }

        public string Uuid
        {
            get { return _uuid; }
        }

        public string Type
        {
            get { return _type; }
        }
    }
}
