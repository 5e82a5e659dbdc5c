/*
 * Gives a plain string the shape of a Cluster inventory object, so it can be passed wherever a
 * Cluster is typed. The constructor hands the string to the StringWrapperImpl base, and the class
 * adds the Cluster members on top. None of the cluster data is backed by anything here: each
 * interface getter, and both LockUpdates and UnlockUpdates, throws NotImplementedException when
 * reached. The two exceptions are DepotOverrides and FirmwareAddons, which are get-only
 * auto-properties and read as null. Code that receives such an object can rely only on what the
 * base class provides for the wrapped string.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperCluster : StringWrapperImpl, Cluster
   {
      /// <summary>
      /// The string is passed to the base unchanged; this class declares no fields of its own, so
      /// there is nothing else to initialise.
      /// </summary>
      public StringWrapperCluster(string str) : base(str)
      {
      }

      public Folder ParentFolder
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool HAEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool HAAdmissionControlEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public int HAFailoverLevel
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool DrsEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      /// <summary>
      /// Carries the Obsolete attribute, so code that reads it through this class gets a compiler
      /// warning. At run time it throws, exactly as DrsAutomationLevel below does.
      /// </summary>
      [System.Obsolete("Use 'DrsAutomationLevel' instead.")]
      public DrsMode DrsMode
      {
         get { throw new System.NotImplementedException(); }
      }

      public DrsAutomationLevel DrsAutomationLevel
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HATotalSlots
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HAUsedSlots
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HAAvailableSlots
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HASlotCpuMHz
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HASlotMemoryMb
      {
         get { throw new System.NotImplementedException(); }
      }

      public decimal? HASlotMemoryGB
      {
         get { throw new System.NotImplementedException(); }
      }

      public int? HASlotNumVCpus
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool? VsanEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool? VsanEsaEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public VsanDiskClaimMode? VsanDiskClaimMode
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Id
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Name
      {
         get { throw new System.NotImplementedException(); }
      }

      public string ParentId
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Uid
      {
         get { throw new System.NotImplementedException(); }
      }

      public HARestartPriority? HARestartPriority
      {
         get { throw new System.NotImplementedException(); }
      }

      public HAIsolationResponse? HAIsolationResponse
      {
         get { throw new System.NotImplementedException(); }
      }

      public Types.V1.VMSwapfilePolicy? VMSwapfilePolicy
      {
         get { throw new System.NotImplementedException(); }
      }

      public object ExtensionData
      {
         get { throw new System.NotImplementedException(); }
      }

      /// <summary>
      /// Unlike ClientSideTaskImpl, whose LockUpdates and UnlockUpdates are empty, this pair
      /// throws, so calling either on a wrapper fails at once.
      /// </summary>
      public void LockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public void UnlockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public string EVCMode
      {
         get { throw new System.NotImplementedException(); }
      }

      public CryptoMode? CryptoMode
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool CollectiveHostManagementEnabled
      {
         get { throw new System.NotImplementedException(); }
      }

      public BaseImage BaseImage
      {
         get { throw new System.NotImplementedException(); }
      }

      public AddOn VendorAddOn
      {
         get { throw new System.NotImplementedException(); }
      }

      public System.Collections.Generic.IDictionary<string, string> CustomFields
      {
         get { throw new System.NotImplementedException(); }
      }

      /// <summary>
      /// Auto-property with no setter and no assignment in the constructor, so it stays at its
      /// default and returns null rather than throwing like the members around it.
      /// </summary>
      public System.Uri[] DepotOverrides { get; }

      /// <summary>
      /// Same as DepotOverrides: never assigned, so reading it yields null instead of an exception,
      /// and a caller that iterates it must test for null first.
      /// </summary>
      public Package[] FirmwareAddons { get; }

      public LcmSoftwareSpecification SoftwareSpecification
      {
         get { throw new System.NotImplementedException(); }
      }
   }
}
