/*
 * Represents a named fault domain inside a cluster together with the ids of the hosts in it. The
 * constructor derives two identifiers from the cluster and the name. The plain Id goes to the base
 * constructor, and the distinguished-name Uid is kept here and served through the overridden Uid
 * property. Host handles are produced on demand from the stored ids through the client's inventory
 * service.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    internal class VsanFaultDomainImpl : StorageObjectImpl, VsanFaultDomainInterop, StorageType.VsanFaultDomain
    {
        private readonly StorageClient _client;
        private readonly Cluster _cluster;
        private readonly String[] _vmHostIds;
        private readonly string _uid;

        
        /// <summary>
        /// The base call runs before the body and already reads cluster.Id and client.VIClient. A
        /// null cluster or client therefore throws before any field is set.
        /// </summary>
        public VsanFaultDomainImpl(StorageClient client, string name, Cluster cluster, String[] vmHostIds)
            : base(GetFaultDomainId(cluster, name), name, "VsanFaultDomain", client.VIClient.ConnectionId)
        {
            _client = client;
            _cluster = cluster;
            _vmHostIds = vmHostIds;
            _uid = GetFaultDomainUId(cluster, name, "VsanFaultDomain");
        }

        /// <summary>
        /// The cluster id and the domain name are joined with a slash. For example, cluster id
        /// "c-1" and name "fdA" give "c-1/fdA". A name that itself holds a slash is not escaped.
        /// </summary>
        internal static string GetFaultDomainId(Cluster cluster, string fdName)
        {
            return cluster.Id + '/' + fdName;
        }

        internal static string GetFaultDomainUId(Cluster cluster, string fdName, string distinguishedNameKey)
        {
            // Builds the Uid by appending a part keyed by distinguishedNameKey with value fdName
            // onto the cluster's Uid. The constructor always passes "VsanFaultDomain" as the key.
            return DistinguishedName.AppendRdn(cluster.Uid, distinguishedNameKey, fdName);
        }

        public override string Uid
        {
            get
            {
                return _uid;
            }
        }


        public Cluster Cluster
        {
            get { return _cluster; }
        }

        /// <summary>
        /// The hosts of this fault domain, as handles built from the host ids it was given.
        /// </summary>
        public System.Collections.Generic.IEnumerable<VMHost> ToVMHost()
        {
            // This is an iterator, so nothing runs until the result is enumerated. Each
            // enumeration creates fresh lazy host handles. A null _vmHostIds throws only at that
            // point, not in the constructor.
            foreach (var vmHostId in _vmHostIds)
            {
                yield return _client.VIClient.InventoryService.CreateLazyVMHost(vmHostId);
            }
        }
    }
}
