/*
 * Adapts a plain string to the VIConnection interface through StringWrapperImpl, so a string can
 * be passed where a connection is expected. Every connection member below throws
 * NotImplementedException, so only base class members are usable.
 */
using System;

using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10.Surrogate
{
    public class StringWrapperVIConnection : StringWrapperImpl, VIConnection
    {
        public StringWrapperVIConnection(string str) : base(str)
        {
        }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        /// <summary>
        /// Name is implemented explicitly for both VIObject and NamedObject, so reading it through
        /// either interface throws.
        /// </summary>
        string VIObject.Name => throw new NotImplementedException();

        string NamedObject.Name => throw new NotImplementedException();

        public Uri ServiceUri => throw new NotImplementedException();

        public string SessionSecret => throw new NotImplementedException();

        public string User => throw new NotImplementedException();

        public bool IsConnected => throw new NotImplementedException();
    }
}
