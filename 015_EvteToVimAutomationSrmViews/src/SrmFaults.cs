/*
 * Defines view-side fault types for SRM faults, each derived from RuntimeFault and each built from
 * its counterpart in WsdlTypes. Every converting constructor first passes itself and the wire
 * fault to Convert.CopyVimFaultData, and then sets only the members specific to its own type. Wire
 * references go through Convert.ToView so they become EvteTo.Vim.ManagedObjectReference values.
 * Several types add no members and differ only in their type, so callers can tell them apart by
 * type alone. The parameterless constructors leave every added property null.
 */
using EvteTo.Vim;

// ReSharper disable once CheckNamespace
namespace EvteTo.VimAutomation.Srm.Views
{
   using Utils;

   public class SrmFaultNotSuitablePlaceholderDatastore: RuntimeFault
   {
      /// <summary>
      /// Leaves Datastore and Name null; they can be set through the public setters afterwards.
      /// </summary>
      public SrmFaultNotSuitablePlaceholderDatastore() :base()
      {
      }

      public SrmFaultNotSuitablePlaceholderDatastore(WsdlTypes.SrmFaultNotSuitablePlaceholderDatastore fault)
      {
         // The shared fault data is handed over first, so the assignments below are the last to
         // touch this instance; the wire fault must not be null, because its members are read
         // directly.
         Convert.CopyVimFaultData(this, fault);
         // The wire datastore reference goes through Convert.ToView so the property holds the view
         // reference type rather than the WsdlTypes one.
         this.Datastore = Convert.ToView(fault.datastore);
         this.Name = fault.name;
      }

      public ManagedObjectReference Datastore { get; set; }

      public string Name { get; set; }
   }

   public class SrmFaultPeerArrayNotFound: RuntimeFault
   {
      public SrmFaultPeerArrayNotFound() : base()
      {
      }

      /// <summary>
      /// Copies the four identifying strings of the wire fault as they are, with no checks, so null
      /// strings stay null.
      /// </summary>
      public SrmFaultPeerArrayNotFound(WsdlTypes.SrmFaultPeerArrayNotFound fault)
      {
         Convert.CopyVimFaultData(this, fault);
         Id = fault.id;
         PeerId = fault.peerId;
         SiteUuid = fault.siteUuid;
         SiteName = fault.siteName;
      }

      public string Id { get; set; }

      public string PeerId { get; set; }

      public string SiteUuid { get; set; }

      public string SiteName { get; set; }
   }

   public class SrmFaultProductionVmDeleted: RuntimeFault
   {
      public SrmFaultProductionVmDeleted() :base()
      {
      }
      /// <summary>
      /// Only the shared fault data is passed on; the type itself carries the meaning of the fault.
      /// </summary>
      public SrmFaultProductionVmDeleted(WsdlTypes.SrmFaultProductionVmDeleted fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmFaultProtectionIssue: RuntimeFault
   {
      public SrmFaultProtectionIssue() : base()
      {
      }

      public SrmFaultProtectionIssue(WsdlTypes.SrmFaultProtectionIssue fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmFaultRemoteSiteNotInitialized: RuntimeFault
   {
      public SrmFaultRemoteSiteNotInitialized() :base()
      {
      }

      public SrmFaultRemoteSiteNotInitialized(WsdlTypes.SrmFaultRemoteSiteNotInitialized fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmFaultReplicatedArrayPairAlreadyExists : RuntimeFault
   {
      public SrmFaultReplicatedArrayPairAlreadyExists() : base()
      {
      }

      /// <summary>
      /// Copies the adapter identifier and both array identifiers of the pair unchanged.
      /// </summary>
      public SrmFaultReplicatedArrayPairAlreadyExists(WsdlTypes.SrmFaultReplicatedArrayPairAlreadyExists fault)
      {
         Convert.CopyVimFaultData(this, fault);
         SraUuid = fault.sraUuid;
         ArrayId = fault.arrayId;
         PeerArrayId = fault.peerArrayId;
      }

      public string SraUuid { get; set; }

      public string ArrayId { get; set; }

      public string PeerArrayId { get; set; }
   }

   public class SrmFaultStorageAdapterNotFound : RuntimeFault
   {
      public SrmFaultStorageAdapterNotFound() : base()
      {
      }

      public SrmFaultStorageAdapterNotFound(WsdlTypes.SrmFaultStorageAdapterNotFound fault)
      {
         Convert.CopyVimFaultData(this, fault);
         Uuid = fault.uuid;
      }

      public string Uuid { get; set; }
   }

   public class SrmFaultStorageMatchingFault : RuntimeFault
   {
      public SrmFaultStorageMatchingFault() : base()
      {
      }

      public SrmFaultStorageMatchingFault(WsdlTypes.SrmFaultStorageMatchingFault fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmFaultUnableToFindPlaceholderDatastore : RuntimeFault
   {
      public SrmFaultUnableToFindPlaceholderDatastore() : base()
      {
      }

      /// <summary>
      /// HostOrCluster is converted like the other references in this file, while Name is copied
      /// unchanged.
      /// </summary>
      public SrmFaultUnableToFindPlaceholderDatastore(WsdlTypes.SrmFaultUnableToFindPlaceholderDatastore fault)
      {
         Convert.CopyVimFaultData(this, fault);
         HostOrCluster = Convert.ToView(fault.hostOrCluster);
         Name = fault.name;
      }

      public ManagedObjectReference HostOrCluster { get; set; }

      public string Name { get; set; }
   }

   public class SrmFaultVmAlreadyProtected: RuntimeFault
   {
      public SrmFaultVmAlreadyProtected() : base()
      {
      }

      /// <summary>
      /// Vm holds the converted reference and VmName the plain name, so both forms of the protected
      /// VM are available to callers.
      /// </summary>
      public SrmFaultVmAlreadyProtected(WsdlTypes.SrmFaultVmAlreadyProtected fault)
      {
         Convert.CopyVimFaultData(this, fault);
         Vm = Convert.ToView(fault.vm);
         VmName = fault.vmName;
      }

      public ManagedObjectReference Vm { get; set; }

      public string VmName { get; set; }
   }

   public class SrmSiteFaultPairOperationInProgress : RuntimeFault
   {
      public SrmSiteFaultPairOperationInProgress() : base()
      {
      }

      public SrmSiteFaultPairOperationInProgress(WsdlTypes.SrmSiteFaultPairOperationInProgress fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmSiteFaultProtectionStillActive : RuntimeFault
   {
      public SrmSiteFaultProtectionStillActive() : base()
      {
      }

      public SrmSiteFaultProtectionStillActive(WsdlTypes.SrmSiteFaultProtectionStillActive fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmSiteFaultSitePairingFault : RuntimeFault
   {
      public SrmSiteFaultSitePairingFault() : base()
      {
      }

      /// <summary>
      /// Only name and uuid are taken from the wire fault beyond the shared data.
      /// </summary>
      public SrmSiteFaultSitePairingFault(WsdlTypes.SrmSiteFaultSitePairingFault fault)
      {
         Convert.CopyVimFaultData(this, fault);
         Name = fault.name;
         Uuid = fault.uuid;
      }

      public string Name { get; set; }

      public string Uuid { get; set; }
   }

   public class SrmSiteFaultSuOperationInProgress : RuntimeFault
   {
      /// <summary>
      /// Unlike the earlier types, this constructor has no explicit base() call; C# still calls the
      /// parameterless base constructor implicitly, so the behaviour is the same.
      /// </summary>
      public SrmSiteFaultSuOperationInProgress()
      {
      }

      public SrmSiteFaultSuOperationInProgress(WsdlTypes.SrmSiteFaultSuOperationInProgress fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmVvolFaultVvolProviderFault : RuntimeFault
   {
      public SrmVvolFaultVvolProviderFault()
      {
      }

      public SrmVvolFaultVvolProviderFault(WsdlTypes.SrmVvolFaultVvolProviderFault fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }

   public class SrmFaultHbrProviderFault : RuntimeFault
   {
      public SrmFaultHbrProviderFault()
      {
      }

      /// <summary>
      /// Follows the same pattern as the other field-less faults: only the shared data is passed
      /// on.
      /// </summary>
      public SrmFaultHbrProviderFault(WsdlTypes.SrmFaultHbrProviderFault fault)
      {
         Convert.CopyVimFaultData(this, fault);
      }
   }
}
