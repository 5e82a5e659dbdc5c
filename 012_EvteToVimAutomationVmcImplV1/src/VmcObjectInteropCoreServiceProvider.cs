/*
 * Resolves VMC objects by name for the core object lookup. GetObn first handles VmcServer requests
 * through the base class, removing that type from a private copy of the requested types. It then
 * resolves each connection id to a VMC client and, for each remaining requested type, asks the
 * matching cmdlet service for objects with the given names. The results from all connections and
 * types are concatenated in order, with server results first.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using System.Linq;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    public class VmcObjectInteropCoreServiceProvider : CisObjectInteropCoreServiceProviderBase
    {
        public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList,
            IList<Type> objectInterfaceTypeList, IList<object> contextList)
        {
            // Forwards with no context relation name.
            return GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
        }

        public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList,
            IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName)
        {
            var namedObjList = new List<NamedObjectInterop>();
            // Copying the type list lets ProcessVmcServers remove VmcServer without changing the
            // caller's list, and stops that type being matched again in the loop below.
            var objectInterfaceList = objectInterfaceTypeList.ToList();

            namedObjList.AddRange(ProcessVmcServers(connectionIdList, objectNameList, objectInterfaceList, contextList, contextRelationName));
            foreach (var connectionId in connectionIdList)
            {
                // Connection ids that do not map to a VMC client are skipped, so other connection
                // types add nothing here.
                var vmcClient = VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(connectionId);

                if (vmcClient != null)
                {
                    var vmcService = new VmcCmdletClientImpl(vmcClient);

                    // Types other than the four handled below are ignored; a type listed twice is
                    // queried twice and its results added twice.
                    foreach (var itfType in objectInterfaceList)
                    {
                        if (itfType == typeof(VmcSddc))
                        {
                            // SDDCs and SDDC groups are looked up only within the connection's
                            // default organization.
                            namedObjList.AddRange(vmcService.SddcService.GetSddc(vmcService.DefaultOrganization, objectNameList, false));
                        }
                        else if (itfType == typeof(AwsAccount))
                        {
                            var awsAccounts = vmcService.AwsAccountService.GetAwsAccountByAccountNumber(objectNameList);
                            namedObjList.AddRange(awsAccounts);
                        }
                        else if (itfType == typeof(VmcSddcGroup))
                        {
                            namedObjList.AddRange(vmcService.SddcGroupService.GetSddcGroup(vmcService.DefaultOrganization, objectNameList, false));
                        }
                        else if (itfType == typeof(VmcOutpost))
                        {
                            namedObjList.AddRange(vmcService.OutpostService.GetVmcOutpost(objectNameList));
                        }
                    }
                }
            }

            return namedObjList;
        }

        /// <summary>
        /// Returns the base class matches for VmcServer and, as a side effect, removes every
        /// VmcServer entry from the passed list.
        /// </summary>
        private IEnumerable<NamedObjectInterop> ProcessVmcServers(IList<string> connectionIdList,
            IList<string> objectNameList, List<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName)
        {
            var namedObjList = new List<NamedObjectInterop>();

            namedObjList.AddRange(GetObn<VmcServer>(connectionIdList, objectNameList, (IList<Type>)objectInterfaceTypeList, contextList, contextRelationName));
            objectInterfaceTypeList.RemoveAll(s => s == typeof(VmcServer));

            return namedObjList;
        }
    }
}
