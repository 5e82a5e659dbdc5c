/*
 * Defines the data objects of the vSAN data protection calls: the spec and answer of the query for
 * consistency groups by object, the spec and answer of the consistency-group info query, the
 * restore spec, and faults. Convert.ToView in VsanDpView.cs builds these from binding objects by
 * type name within this namespace and copies each binding property into the writable property of
 * the same name, so the names here must match the binding's. A class with no matching name comes
 * back as the VI binding's type instead, and a binding property with no match here is dropped.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.VsanDp.Views
{
   /// <summary>
   /// Asks for the consistency groups that protect the given vSAN objects (VM namespace uuids).
   /// </summary>
   public class VsanDpClusterInventoryServiceCgMemberQuerySpec : DynamicData
   {
      public ManagedObjectReference Cluster { get; set; }
      public string[] Object { get; set; }
   }

   public class VsanDpClusterInventoryServiceCgMemberQuery : DynamicData
   {
      /// <summary>
      /// Result and Error are separate arrays, each entry naming its object by the Object string.
      /// </summary>
      public VsanDpClusterInventoryServiceCgMemberQueryResult[] Result { get; set; }
      public VsanDpClusterInventoryServiceCgMemberQueryError[] Error { get; set; }
   }

   public class VsanDpClusterInventoryServiceCgMemberQueryResult : DynamicData
   {
      public string Object { get; set; }
      public VsanDpConsistencyGroup Cg { get; set; }
   }

   public class VsanDpClusterInventoryServiceCgMemberQueryError : DynamicData
   {
      public string Object { get; set; }
      public LocalizedMethodFault Fault { get; set; }
   }

   public class VsanDpConsistencyGroup : DynamicData
   {
      public string Key { get; set; }
   }

   public class VsanDpClusterProtectionServiceCgInfoQuerySpec : DynamicData
   {
      public ManagedObjectReference Cluster { get; set; }
      public string[] Cg { get; set; }
   }

   public class VsanDpClusterProtectionServiceCgInfoQuery : DynamicData
   {
      public VsanDpCgInfo[] Result { get; set; }
   }

   public class VsanDpCgInfo : DynamicData
   {
      /// <summary>
      /// Only the Local series is declared; any other property of the binding's info finds no
      /// writable match here and Convert.ToView drops it.
      /// </summary>
      public VsanDpSeriesInstances Local { get; set; }
   }

   /// <summary>
   /// The snapshot instances of one series of a consistency group.
   /// </summary>
   public class VsanDpSeriesInstances : DynamicData
   {
      public VsanDpSeries Series { get; set; }
      public VsanDpGroupInstanceData[] Instance { get; set; }
   }

   public class VsanDpSeries : DynamicData
   {
      public string Key { get; set; }
   }

   /// <summary>
   /// One snapshot of a consistency group. QuiescedType is the quiescing in lower camel case
   /// (none, crash, application, ...).
   /// </summary>
   public class VsanDpGroupInstanceData : DynamicData
   {
      public string Key { get; set; }
      public DateTime SnapshotTimestamp { get; set; }
      public string QuiescedType { get; set; }
      public long AllocatedBytes { get; set; }
      /// <summary>
      /// Member is an array of view objects; Convert.ToView builds it item by item, with
      /// VsanDpGroupInstanceMember as the element type.
      /// </summary>
      public VsanDpGroupInstanceMember[] Member { get; set; }
   }

   /// <summary>
   /// A protected object; SourceObject is "vsan://" followed by the object uuid.
   /// </summary>
   public class VsanDpGroupInstanceMember : DynamicData
   {
      public string ObjClass { get; set; }
      public string SourceObject { get; set; }
   }

   public class VsanDataProtectionRecoverySystemRestoreSpec : DynamicData
   {
      public ManagedObjectReference Cluster { get; set; }
      /// <summary>
      /// Location takes a VsanDpInstanceLocation, whose own Location takes a subclass of
      /// VsanDpLocation such as VsanDpLocalVsanLocation.
      /// </summary>
      public VsanDpInstanceLocation Location { get; set; }
      public string Name { get; set; }
      public ManagedObjectReference Folder { get; set; }
      public ManagedObjectReference ResourcePool { get; set; }
      public ManagedObjectReference Host { get; set; }
      public ManagedObjectReference Datastore { get; set; }
      public ManagedObjectReference DefaultNetwork { get; set; }
      public string ProfileId { get; set; }
      /// <summary>
      /// Plain bools, not nullable, so a spec that does not set them sends false.
      /// </summary>
      public bool FullClone { get; set; }
      public bool PowerOn { get; set; }
   }

   public class VsanDpInstanceLocation : DynamicData
   {
      public VsanDpLocation Location { get; set; }
      public string GroupInstanceKey { get; set; }
      public string Series { get; set; }
   }

   /// <summary>
   /// Carries no data; VsanDpLocalVsanLocation is the only subclass declared here.
   /// </summary>
   public class VsanDpLocation : DynamicData { }

   public class VsanDpLocalVsanLocation : VsanDpLocation { }

   /// <summary>
   /// The faults derive from VimFault, so when Convert.ToView maps a binding fault to one of them,
   /// VsanDpView can cast it to MethodFault and rethrow it inside a VimException.
   /// </summary>
   public class VsanDpFaultNotLoggedIn : VimFault { }

   public class VsanDpFaultVsanClusterNotFound : VimFault
   {
      public string ClusterId { get; set; }
   }

   public class VsanDpFaultPolicyNotFound : VimFault
   {
      public string PolicyId { get; set; }
   }

   public class VsanDpFaultConsistencyGroupUnavailable : VimFault
   {
      public string CgId { get; set; }
   }

   public class VsanDpFaultConsistencyGroupUnhealthy : VimFault
   {
      public string CgId { get; set; }
   }
}
