/*
 * Holds identifying and version details for a service: its name, full name, instance identifier,
 * API version, VASA API version and vendor. All six values are strings set once through the
 * internal constructor and returned unchanged by getters. The version text is never parsed or
 * validated.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class SmsAboutInfoImpl : Interop.V1.Sms.SmsAboutInfoInterop, SmsAboutInfo
    {
        private string _name;
        private string _fullName;
        private string _instanceUuid;
        private string _apiVersion;
        private string _vasaApiVersion;
        private string _vendor;

        /// <summary>
        /// All six parameters are strings, so callers must pass them in exactly this order.
        /// Swapping two arguments still compiles but puts the values under the wrong properties.
        /// </summary>
        internal SmsAboutInfoImpl(string name, string fullName, string instanceUuid,
                                  string apiVersion, string vasaApiVersion, string vendor)
        {
            _name = name;
            _fullName = fullName;
            _instanceUuid = instanceUuid;
            _apiVersion = apiVersion;
            _vasaApiVersion = vasaApiVersion;
            _vendor = vendor;
        }

        public string Name
        {
            get { return _name; }
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public string InstanceUuid
        {
            get { return _instanceUuid; }
        }

        public string ApiVersion
        {
            get { return _apiVersion; }
        }

        public string VasaApiVersion
        {
            get { return _vasaApiVersion; }
        }

        public string Vendor
        {
            get { return _vendor; }
        }
    }
}
