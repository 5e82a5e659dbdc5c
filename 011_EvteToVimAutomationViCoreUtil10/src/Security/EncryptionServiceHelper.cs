/*
 * Answers encryption questions about VMs, hard disks, hosts and storage policies, each as a true
 * or false result. VM and host checks build a fresh server view from the object's id and refresh
 * only the properties they read. A failed refresh is turned into a client error. Disk checks read
 * the disk's flat version 2 backing, and some also ask the device service for the disk's SCSI
 * controller. Parameter checks combine a storage policy and a key provider into rules for whether
 * an operation encrypts and whether the pair fits together.
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Security
{
   using System.Linq;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.ViCore.Interop.V1;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
   using EvteTo.VimAutomation.ViCore.Interop.V1.Storage;
   using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
   using EvteTo.VimAutomation.ViCore.Util10.Resources;
   using global::EvteTo.Vim;
   using VirtualDevice = global::EvteTo.Vim.VirtualDevice;

   public class EncryptionServiceHelper
   {
      public static readonly string DEFAULT_ENCRYPTION_POLICY_ID = "4d5f673c-536f-11e6-beb8-9e71128cae77";

      public static bool IsVMEncrypted(VIObjectInterop obj)
      {
         var client = obj.GetClient();
         // A new view is built from the object's id instead of reusing cached data, so the
         // encryption state comes from the server at call time.
         var vimVm = new VirtualMachine(client.ConnectivityService.ViNetClient, MoHelper.ConvertToViNetMoRef(obj.Id));

         try
         {
            vimVm.UpdateViewData(new string[] { "Config.KeyId" }); // Get the most recent encryption state
         }
         catch (System.Exception ex)
         {
            throw client.ErrorService.ConvertRawServerException(
               "ViCore_Util10_EncryptionServiceHelper_UpdateViewData_ViErrror",
               ex);
         }

         return IsVMEncrypted(vimVm);
      }

      public static bool IsVMEncrypted(VirtualMachine vimVm)
      {
         // A VM counts as encrypted exactly when its config carries a key id; a view with no
         // config reports false.
         return (vimVm.Config != null && vimVm.Config.KeyId != null);
      }

      public static bool IsHardDiskEncrypted(HardDiskInterop hardDisk)
      {
         return IsHardDiskEncrypted(hardDisk.ExtensionData as global::EvteTo.Vim.VirtualDisk);
      }

      public static bool IsHardDiskEncrypted(VirtualDevice hardDisk)
      {
         var diskBacking = hardDisk.Backing as global::EvteTo.Vim.VirtualDiskFlatVer2BackingInfo;
         // Only flat version 2 backings can report a key id here; any other backing type reports
         // false even if the disk is encrypted some other way.
         return (diskBacking != null && diskBacking.KeyId != null);
      }

      public static bool IsFlatHardDisk(VirtualDevice hardDisk)
      {
         return hardDisk.Backing is global::EvteTo.Vim.VirtualDiskFlatVer2BackingInfo;
      }

      public static bool IsValidHardDiskTypeForEncryption(HardDiskInterop hardDisk)
      {
         return IsFlatHardDisk(hardDisk.ExtensionData as global::EvteTo.Vim.VirtualDisk);
      }

      public static bool IsValidHardDiskForEncryption(HardDiskInterop hardDisk, VIAutomation client, bool ignoreParent = false)
      {
         // ExtensionData must be a VirtualDisk, because the direct cast throws otherwise. A
         // backing of another type becomes null and the method returns false.
         var diskBacking = ((global::EvteTo.Vim.VirtualDisk)hardDisk.ExtensionData).Backing
               as global::EvteTo.Vim.VirtualDiskFlatVer2BackingInfo;
         // Both branches need a flat version 2 backing, sharing that is null or "sharingNone" (any
         // case), digest that is not enabled, and a SCSI controller that is not bus-sharing. Only
         // the branch without ignoreParent also needs no parent backing. For example, a delta disk
         // with a Parent returns false by default but can return true with ignoreParent set.
         if (ignoreParent)
         {
            if (diskBacking != null
               && (diskBacking.Sharing == null || diskBacking.Sharing.Equals("sharingNone", System.StringComparison.InvariantCultureIgnoreCase))
               && (diskBacking.DigestEnabled == null || diskBacking.DigestEnabled == false) && IsScsiNotSharing(hardDisk, client))
            {
               return true;
            }
         }
         else if (diskBacking != null && diskBacking.Parent == null
               && (diskBacking.Sharing == null || diskBacking.Sharing.Equals("sharingNone", System.StringComparison.InvariantCultureIgnoreCase))
               && (diskBacking.DigestEnabled == null || diskBacking.DigestEnabled == false) && IsScsiNotSharing(hardDisk, client))
         {
            return true;
         }

         return false;
      }

      public static bool IsScsiNotSharing(HardDiskInterop hardDisk, VIAutomation client)
      {
         // The controller is looked up under the disk's parent VM. When no controller is found,
         // the disk counts as not sharing.
         var scsiController = client.VirtualDeviceService.GetScsiController(
               new[] { hardDisk.Parent.Uid }, null,
               new[] { hardDisk }, null, null).FirstOrDefault();
         return scsiController == null || scsiController.BusSharingMode == ScsiBusSharingMode.NoSharing;
      }

      public static bool IsHardDiskParentEncrypted(HardDiskInterop hardDisk, VIAutomation client)
      {
         return IsVMEncrypted(hardDisk.Parent as VirtualMachineInterop);
      }

      public static bool IsEncryptionPolicy(StoragePolicyInterop storagePolicy)
      {
         // A null policy counts as non-encrypting; otherwise the result depends on whether the
         // policy is VAIO filter encryption capable.
         if (storagePolicy == null)
         {
            return false;
         }

         return storagePolicy.IsVAIOFilterEncryptionCapable();
      }

      public static bool IsEncryptionOperation(StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider)
      {
         // Either condition alone is enough. For example, a null policy with any key provider
         // still counts as an encryption operation.
         return IsEncryptionPolicy(storagePolicy) || keyProvider != null;
      }

      public static bool IsVMHostCryptosafe(string vmhostId, VIAutomation client)
      {
         var hostView = new HostSystem(client.ConnectivityService.ViNetClient, MoHelper.ConvertToViNetMoRef(vmhostId));
         try
         {
            // Only the crypto state and the name are refreshed from the server before the check.
            hostView.UpdateViewData(new string[] { "runtime.cryptoState", "Name" });
         }
         catch (System.Exception ex)
         {
            throw client.ErrorService.ConvertRawServerException(
               "ViCore_Util10_EncryptionServiceHelper_IsVMHostCryptosafe_ViError",
               ex);
         }
         // A missing runtime or crypto state counts as not safe; only the value "safe", compared
         // ignoring case, returns true.
         return (hostView.Runtime != null && hostView.Runtime.CryptoState != null &&
                  hostView.Runtime.CryptoState.Equals("safe", System.StringComparison.InvariantCultureIgnoreCase));
      }

      public static bool IsDiskExisting(global::EvteTo.Vim.VirtualDisk virtualDisk)
      {
         // Returns false if the backing is missing or is not a flat version 2 backing.
         return (virtualDisk.Backing is global::EvteTo.Vim.VirtualDiskFlatVer2BackingInfo
            && (virtualDisk.Backing as global::EvteTo.Vim.VirtualDiskFlatVer2BackingInfo).FileName.Contains(".vmdk"));
      }

      public static bool IsValidEncryptionParameters(StoragePolicyInterop storagePolicy, KeyProviderInterop keyProvider)
      {
         // Fails only when both values are given and the policy is not an encryption policy. For
         // example, a key provider paired with a plain policy returns false, and a provider with
         // no policy returns true.
         return (storagePolicy == null || keyProvider == null || IsEncryptionPolicy(storagePolicy));
      }

      public static bool HasEncryptedDiskInVM(VirtualMachineInterop vm)
      {
         // The VM check runs first, so for an unencrypted VM false is returned without listing its
         // disks.
         if (IsVMEncrypted(vm))
         {
            var hardDisks = vm.GetClient().VirtualDeviceService.GetVirtualHardDisk(
               new string[] { vm.Uid }, null, null, null, null, null, null, null).ToList();

            if (hardDisks == null)
            {
               return false;
            }

            // Return true if any of the hard disks is encrypted.
            return hardDisks.Any(disk => IsHardDiskEncrypted(disk));
         }

         return false;
      }
   }
}
