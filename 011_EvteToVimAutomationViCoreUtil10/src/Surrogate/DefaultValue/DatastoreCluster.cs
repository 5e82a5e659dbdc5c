/*
 * Defines four internal types that wrap a string via StringWrapperImpl and implement the datastore
 * cluster, DRS VM group, DRS VMHost group and DRS VM-to-host rule interfaces, so a string can
 * stand where those objects are expected. Every member of the datastore cluster class throws
 * NotImplementedException. The three DRS classes use get-only auto-properties that are never
 * assigned, so reading them yields default values (null, false or the enum default). In those
 * classes, LockUpdates and UnlockUpdates still throw. The ClusterTypes alias shortens references
 * to the Cluster types namespace throughout.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using ClusterTypes = EvteTo.VimAutomation.ViCore.Types.V1.Cluster;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
    #region DatastoreCluster

    /// <summary>
    /// Surrogates StringWrapper for DatastoreCluster class.
    /// </summary>
    internal class StringWrapperDatastoreCluster : StringWrapperImpl, DatastoreCluster
    {
        /// <summary>
        /// Only forwards str to the base and sets no field here.
        /// </summary>
        public StringWrapperDatastoreCluster(string str) : base(str) { }

        #region DatastoreCluster and StorageResource Implementation
        public string Uid { get { throw new NotImplementedException(); } }

        /// <summary>
        /// Both Sdk.Types.V1.NamedObject and Sdk.Types.V1.VIObject declare Name, and each gets its
        /// own explicit implementation. Name is therefore readable only through a reference of one
        /// of those interface types, and either one throws.
        /// </summary>
        string Sdk.Types.V1.NamedObject.Name { get { throw new NotImplementedException(); } }

        public string Id { get { throw new NotImplementedException(); } }

        string Sdk.Types.V1.VIObject.Name { get { throw new NotImplementedException(); } }

        /// <summary>
        /// CapacityGB and FreeSpaceGB throw, so no space arithmetic can be done on a wrapped
        /// string.
        /// </summary>
        public decimal CapacityGB { get { throw new NotImplementedException(); } }

        public decimal FreeSpaceGB { get { throw new NotImplementedException(); } }

        public object ExtensionData { get { throw new NotImplementedException(); } }
        /// <summary>
        /// LockUpdates and UnlockUpdates both throw, so any code that brackets changes with this
        /// pair fails on the first call.
        /// </summary>
        public void LockUpdates()
        {
            throw new NotImplementedException();
        }

        public void UnlockUpdates()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The storage DRS settings use DrsAutomationLevel, which is reached through the
        /// ClusterTypes alias.
        /// </summary>
        public ClusterTypes.DrsAutomationLevel SdrsAutomationLevel { get { throw new NotImplementedException(); } }

        public bool IOLoadBalanceEnabled { get { throw new NotImplementedException(); } }

        public int? IOLatencyThresholdMillisecond { get { throw new NotImplementedException(); } }

        public int? SpaceUtilizationThresholdPercent { get { throw new NotImplementedException(); } }

        public IDictionary<string, string> CustomFields { get { throw new NotImplementedException(); } }
        #endregion
    }

    #endregion DatastoreCluster

    #region DrsClusterVMGroup

    /// <summary>
    /// Surrogates StringWrapper for DrsClusterVMGroup class.
    /// </summary>
    internal class StringWrapperDrsClusterVMGroup : StringWrapperImpl, ClusterTypes.DrsClusterVMGroup
    {
        /// <summary>
        /// The string goes only to the base. The auto-properties below have neither a setter nor an
        /// initializer, so each keeps its default value for the whole lifetime of the object.
        /// </summary>
        public StringWrapperDrsClusterVMGroup(string str) : base(str) { }

        #region ExtensionDataObject and DrsClusterVMGroup and DrsClusterGroup Implementation

        /// <summary>
        /// Name, Uid, Id and ExtensionData are always null here, whereas the getters of the
        /// datastore cluster wrapper throw.
        /// </summary>
        public string Name { get; }

        public string Uid { get; }
        public string Id { get; }

        public object ExtensionData { get; }

        /// <summary>
        /// Reading this object's properties works, but locking or unlocking it throws.
        /// </summary>
        public void LockUpdates() { throw new NotImplementedException(); }

        public void UnlockUpdates() { throw new NotImplementedException(); }

        public Cluster Cluster { get; }

        /// <summary>
        /// Member is a null array reference, not an empty array, so enumerating it without a null
        /// check throws NullReferenceException.
        /// </summary>
        public VirtualMachine[] Member { get; }

        /// <summary>
        /// GroupType is always default(DrsClusterGroupType), the enum value zero.
        /// </summary>
        public ClusterTypes.DrsClusterGroupType GroupType { get; }

        #endregion ExtensionDataObject and DrsClusterVMGroup and DrsClusterGroup Implementation
    }

    #endregion DrsClusterVMGroup

    #region DrsClusterVMHostGroup

    /// <summary>
    /// Surrogates StringWrapper for DrsClusterVMHostGroup class.
    /// </summary>
    internal class StringWrapperDrsClusterVMHostGroup : StringWrapperImpl, ClusterTypes.DrsClusterVMHostGroup
    {
        /// <summary>
        /// Has the same shape as StringWrapperDrsClusterVMGroup; only the element type of Member
        /// differs.
        /// </summary>
        public StringWrapperDrsClusterVMHostGroup(string str) : base(str) { }

        #region ExtensionDataObject and DrsClusterVMHostGroup and DrsClusterGroup Implementation

        public string Name { get; }

        public string Uid { get; }
        public string Id { get; }

        public object ExtensionData { get; }

        public void LockUpdates() { throw new NotImplementedException(); }

        public void UnlockUpdates() { throw new NotImplementedException(); }

        public Cluster Cluster { get; }

        /// <summary>
        /// Member is a null VMHost[], not an empty array.
        /// </summary>
        public VMHost[] Member { get; }

        public ClusterTypes.DrsClusterGroupType GroupType { get; }

        #endregion ExtensionDataObject and DrsClusterVMHostGroup and DrsClusterGroup Implementation
    }

    #endregion DrsClusterVMHostGroup

    #region DrsVMHostRule
    /// <summary>
    /// Surrogates StringWrapper for DrsVMHostRule class.
    /// </summary>
    internal class StringWrapperDrsVMHostRule : StringWrapperImpl, ClusterTypes.DrsVMHostRule
    {
        /// <summary>
        /// Uses the same default-value auto-properties as the group wrappers, plus the
        /// rule-specific fields below.
        /// </summary>
        public StringWrapperDrsVMHostRule(string str) : base(str) { }

        #region ExtensionDataObject and DrsVMHostRule Implementation

        public string Uid { get; }
        public string Id { get; }
        
        public object ExtensionData { get; }

        public void LockUpdates() { throw new NotImplementedException(); }

        public void UnlockUpdates() { throw new NotImplementedException(); }

        public string Name { get; }
        
        /// <summary>
        /// Enabled is always false, so a wrapped rule reads as disabled.
        /// </summary>
        public bool Enabled { get; }
        
        public Cluster Cluster { get; }
        
        public ClusterTypes.DrsVMHostRuleType Type { get; }

        /// <summary>
        /// VMGroup and VMHostGroup are null rather than instances of the group wrappers above, so
        /// following a rule to its groups yields null.
        /// </summary>
        public ClusterTypes.DrsClusterVMGroup VMGroup { get; }

        public ClusterTypes.DrsClusterVMHostGroup VMHostGroup { get; }

        #endregion ExtensionDataObject and DrsVMHostRule Implementation
    }
    #endregion DrsVMHostRule
}
