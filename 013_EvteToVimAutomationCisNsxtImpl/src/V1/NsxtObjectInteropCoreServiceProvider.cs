/*
 * Object-by-name lookup for NSX-T that forwards every call to the shared generic lookup in the
 * base class, with NsxtServer as the type argument.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    public class NsxtObjectInteropCoreServiceProvider : CisObjectInteropCoreServiceProviderBase
    {
        public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList,
            IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList)
        {
            // The overload without a relation name passes null, so both overloads end in the same
            // generic call.
            return GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
        }

        public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList,
            IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList,
            string contextRelationName)
        {
            // Pass a base type that may be used as context (or passed as connection Id).
            return GetObn<NsxtServer>(connectionIdList, objectNameList, objectInterfaceTypeList, contextList,
                contextRelationName);
        }
    }
}
