/*
 * Builds virtual machine reconfiguration specs that encrypt, re-key, decrypt or change the storage
 * policy of a VM and its hard disks. The public Create*VmConfigSpec methods read the VM's current
 * encryption state to choose a crypto spec (encrypt, shallow recrypt or decrypt) and a profile (a
 * given policy, the default encryption policy or an empty profile). They set both on the
 * VirtualMachineConfigSpec and pass them to CreateDeviceChanges, which builds one edit operation
 * per eligible disk. The per-disk helpers apply the same rules to single disks, and the
 * clone/relocate helpers set crypto on disk locators. Every key comes from one lazily created
 * CryptoKeyHelper per instance.
 */
using System.Collections.Generic;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10.Resources;

namespace EvteTo.VimAutomation.ViCore.Util10.Security
{
   public class VmConfigSpecHelper
   {
      /// <summary>
      /// Used to build the CryptoKeyHelper and to check disk validity in CreateEditingDeviceSpec.
      /// </summary>
      private readonly VIAutomation _client;
      private CryptoKeyHelper _keyHelper;

      public VmConfigSpecHelper(VIAutomation client)
      {
         _client = client;
      }

      /// <summary>
      /// Creates the helper on first use, so calls that never need a key never construct one; later
      /// calls reuse the same instance.
      /// </summary>
      private CryptoKeyHelper KeyHelper
      {
         get
         {
            if (_keyHelper == null)
            {
               _keyHelper = new CryptoKeyHelper(_client);
            }
            return _keyHelper;
         }
      }

      /// <summary>
      /// An encrypted VM with a key provider gets a shallow recrypt to a new key. An unencrypted VM
      /// with a provider gets an encrypt spec. An unencrypted VM with no policy gets the default
      /// encryption policy. Example: unencrypted VM, provider set, policy null gives a
      /// CryptoSpecEncrypt plus a default-policy profile on the VM and on each eligible disk.
      /// </summary>
      public VirtualMachineConfigSpec CreateEncryptVmConfigSpec(
         VirtualMachineInterop vm,
         StoragePolicyInterop storagePolicy,
         KeyProviderInterop keyprovider,
         List<HardDiskInterop> vmDisks = null)
      {
         var spec = new VirtualMachineConfigSpec();
         var isVMEncrypted = EncryptionServiceHelper.IsVMEncrypted(vm);
         CryptoSpec cryptoSpec = null;
         VirtualMachineProfileSpec[] profiles = null;

         // An encrypted VM without a key provider gets no crypto spec, only the profile if a
         // policy is given.
         if (isVMEncrypted && keyprovider != null)
         {
            cryptoSpec = AddRecryptoToVmConfigSpec(spec, keyprovider);
         }

         if (!isVMEncrypted)
         {
            if (keyprovider != null)
            {
               cryptoSpec = AddEncryptoToVmConfigSpec(spec, keyprovider);
            }
            if (storagePolicy == null)
            {
               profiles = AddProfileToVmConfigSpec(
                  spec,
                  EncryptionServiceHelper.DEFAULT_ENCRYPTION_POLICY_ID);
            }
         }

         // The condition excludes the default-policy branch above, so a given policy is the only
         // profile an encrypted VM can receive.
         if (storagePolicy != null)
         {
            profiles = AddProfileToVmConfigSpec(spec, storagePolicy.Id);
         }

         // When vmDisks is null, DeviceChange stays null and only the VM-level crypto and profile
         // change.
         spec.DeviceChange = CreateDeviceChanges(vmDisks, profiles, cryptoSpec);

         return spec;
      }

      /// <summary>
      /// A given policy is applied to the VM. An encrypted VM with no policy gets an empty profile.
      /// An unencrypted VM with no policy returns a blank spec with no crypto and no device
      /// changes. With a policy, a decrypt spec is set even on an unencrypted VM.
      /// </summary>
      public VirtualMachineConfigSpec CreateDecryptVmConfigSpec(
         VirtualMachineInterop vm,
         List<HardDiskInterop> vmDisks = null,
         StoragePolicyInterop storagePolicy = null)
      {
         var isVMEncrypted = EncryptionServiceHelper.IsVMEncrypted(vm);
         var spec = new VirtualMachineConfigSpec();
         VirtualMachineProfileSpec[] profiles = null;

         if (storagePolicy != null)
         {
            profiles = AddProfileToVmConfigSpec(spec, storagePolicy.Id);
         }
         else if (isVMEncrypted)
         {
            profiles = CreateEmptyProfile();
            spec.VmProfile = profiles;
         }
         else
         {
            return spec;
         }

         // Because this is a CryptoSpecDecrypt, CreateDeviceChanges skips disks that are not
         // encrypted.
         var cryptoSpec = AddDecryptoToVmConfigSpec(spec);
         spec.DeviceChange = CreateDeviceChanges(vmDisks, profiles, cryptoSpec);

         return spec;
      }

      /// <summary>
      /// storagePolicy must not be null because its Id is read directly. A null crypto spec means
      /// disks receive only the profile, with no disk-type check.
      /// </summary>
      public VirtualMachineConfigSpec CreateChangingPolicyVmConfigSpec(
         VirtualMachineInterop vm,
         StoragePolicyInterop storagePolicy,
         List<HardDiskInterop> vmDisks = null)
      {
         var spec = new VirtualMachineConfigSpec();
         var profiles = AddProfileToVmConfigSpec(spec, storagePolicy.Id);
         spec.DeviceChange = CreateDeviceChanges(vmDisks, profiles, null);
         return spec;
      }

      /// <summary>
      /// Replaces any DeviceChange array already on spec with a one-element array.
      /// </summary>
      public void AddDecryptDeviceConfigSpec(
         HardDiskInterop hardDisk,
         StoragePolicyInterop storagePolicy,
         VirtualMachineConfigSpec spec)
      {
         var deviceChanges = new List<VirtualDeviceConfigSpec>();
         deviceChanges.Add(CreateDecryptDeviceSpec(hardDisk, storagePolicy));
         spec.DeviceChange = deviceChanges.ToArray();
      }

      public void AddEncryptDeviceConfigSpec(
         HardDiskInterop hardDisk,
         StoragePolicyInterop storagePolicy,
         KeyProviderInterop keyProvider,
         VirtualMachineConfigSpec spec)
      {
         var deviceChanges = new List<VirtualDeviceConfigSpec>();
         deviceChanges.Add(CreateEncryptDeviceSpec(hardDisk, storagePolicy, keyProvider));
         spec.DeviceChange = deviceChanges.ToArray();
      }

      /// <summary>
      /// Returns the same array it puts on the VM, so callers can attach that instance to the
      /// device specs as well.
      /// </summary>
      public VirtualMachineProfileSpec[] AddProfileToVmConfigSpec(VirtualMachineConfigSpec spec, string policyId)
      {
         var profileToAdd = CreateDefinedProfiles(policyId);
         spec.VmProfile = profileToAdd;
         return profileToAdd;
      }

      /// <summary>
      /// Returns the spec placed on the VM, so CreateDeviceChanges can attach that same object to
      /// each disk.
      /// </summary>
      public CryptoSpec AddEncryptoToVmConfigSpec(VirtualMachineConfigSpec vmSpec, KeyProviderInterop keyProvider)
      {
         var crpytoSpec = new CryptoSpecEncrypt();
         crpytoSpec.CryptoKeyId = KeyHelper.GetCryptoKey(keyProvider);
         vmSpec.Crypto = crpytoSpec;
         return crpytoSpec;
      }

      /// <summary>
      /// Passes no key provider, so the given spec is reused and no new key is requested.
      /// </summary>
      public void AddCryptoToDeviceSpec(VirtualDeviceConfigSpec deviceSpec, CryptoSpec cryptoSpec)
      {
         AddEncryptoToDeviceSpec(deviceSpec, null, cryptoSpec);
      }

      public void AddEncryptoToDeviceSpec(VirtualDeviceConfigSpec deviceSpec, KeyProviderInterop keyProvider)
      {
         AddEncryptoToDeviceSpec(deviceSpec, keyProvider, null);
      }

      public VirtualDeviceConfigSpecBackingSpec CreateEncryptoBackingSpec(
         KeyProviderInterop keyProvider = null,
         CryptoSpec cryptoSpec = null)
      {
         var backingSpec = new VirtualDeviceConfigSpecBackingSpec();
         AddEncryptoToBackingSpec(backingSpec, keyProvider, cryptoSpec);
         return backingSpec;
      }

      /// <summary>
      /// A supplied cryptoSpec takes precedence and keyProvider is ignored. Otherwise a new encrypt
      /// spec is built with a key from the provider.
      /// </summary>
      public void AddEncryptoToBackingSpec(
         VirtualDeviceConfigSpecBackingSpec backingSpec,
         KeyProviderInterop keyProvider = null,
         CryptoSpec cryptoSpec = null)
      {
         if (cryptoSpec != null)
         {
            backingSpec.Crypto = cryptoSpec;
            return;
         }

         var crpytoSpec = new CryptoSpecEncrypt();
         crpytoSpec.CryptoKeyId = KeyHelper.GetCryptoKey(keyProvider);
         backingSpec.Crypto = crpytoSpec;
      }

      /// <summary>
      /// Always replaces the device's backing, unlike AddEncryptoToDeviceSpec, which keeps an
      /// existing backing.
      /// </summary>
      public void AddDecryptoToDeviceSpec(VirtualDeviceConfigSpec deviceSpec)
      {
         // should set to the modified one than old one when adding new one or changing existed one
         var backingSpec = new VirtualDeviceConfigSpecBackingSpec();
         backingSpec.Crypto = new CryptoSpecDecrypt();
         deviceSpec.Backing = backingSpec;
      }

      public void AddProfileToDeviceSpec(VirtualDeviceConfigSpec deviceSpec, string storagePolicyId)
      {
         deviceSpec.Profile = CreateDefinedProfiles(storagePolicyId);
      }

      /// <summary>
      /// ProfileData is left null, so the profile refers to the policy only by its id.
      /// </summary>
      private VirtualMachineProfileSpec[] CreateDefinedProfiles(string profileId)
      {
         var spec = new VirtualMachineDefinedProfileSpec
         {
            ProfileData = null,
            ProfileId = profileId,
         };
         return new VirtualMachineProfileSpec[] { spec };
      }

      private void AddEncryptoToDeviceSpec(VirtualDeviceConfigSpec deviceSpec,
         KeyProviderInterop keyProvider = null,
         CryptoSpec cryptoSpec = null)
      {
         // If Crypto value already exists(the key provider is changed which means don't generate a new crypto spec)then 
         // should not be create the new backing member in the spec because it will removes other existing members.
         VirtualDeviceConfigSpecBackingSpec backingSpec = deviceSpec.Backing;
         // An existing backing is reused so that members already set on it are not lost.
         if (deviceSpec.Backing == null)
         {
            backingSpec = new VirtualDeviceConfigSpecBackingSpec();
         }
         AddEncryptoToBackingSpec(backingSpec, keyProvider, cryptoSpec);
         deviceSpec.Backing = backingSpec;
      }

      /// <summary>
      /// Returns null for a null list and an empty array for an empty list. A disk is skipped, with
      /// a warning, when a crypto spec is present and its type is unsupported. A disk is skipped
      /// silently when decrypting and it is unencrypted. A disk is also dropped when
      /// CreateEditingDeviceSpec returns null.
      /// </summary>
      private VirtualDeviceConfigSpec[] CreateDeviceChanges(
         List<HardDiskInterop> hardDisks,
         VirtualMachineProfileSpec[] profiles,
         CryptoSpec cryptoSpec)
      {
         if (hardDisks == null)
         {
            return null;
         }

         var deviceChanges = new List<VirtualDeviceConfigSpec>();
         foreach (var harddisk in hardDisks)
         {
            if (cryptoSpec != null
               && !EncryptionServiceHelper.IsValidHardDiskTypeForEncryption(harddisk))
            {
               Sdk.Util10Ps.BaseCmdlet.MessageHelper.WriteWarning(
                  string.Format(Strings.ViCore_Util10_VmConfigSpecHelper_UnsupportedDiskType, harddisk.Name));
               continue;
            }

            // A skipped unencrypted disk also gets no profile change.
            if (cryptoSpec is CryptoSpecDecrypt && !EncryptionServiceHelper.IsHardDiskEncrypted(harddisk))
            {
               continue;
            }

            var spec = CreateEditingDeviceSpec(harddisk, profiles, cryptoSpec);
            if (spec != null)
            {
               deviceChanges.Add(spec);
            }
         }
         return deviceChanges.ToArray();
      }

      private VirtualDeviceConfigSpec CreateEditingDeviceSpec(
         HardDiskInterop hardDisk,
         VirtualMachineProfileSpec[] profiles,
         CryptoSpec cryptoSpec)
      {
         VirtualDeviceConfigSpec configSpec = null;
         // Always should use the original VirtualDevice instead of EvteTo.Vim.VirtualDisk. The Vim disk will removes the unit number even if the vmdk
         // file had been bound directly.
         var virtualDisk = hardDisk.ExtensionData as VirtualDevice;
         // The crypto spec is converted per disk, since a flat unencrypted disk under a VM recrypt
         // needs an encrypt spec instead.
         if (cryptoSpec != null)
         {
            var tmpSpec = ConvertCryptoSpec(cryptoSpec, virtualDisk);
            // The false argument is passed through to IsValidHardDiskForEncryption unchanged.
            if (tmpSpec is CryptoSpecEncrypt
               && !EncryptionServiceHelper.IsValidHardDiskForEncryption(hardDisk, _client, false))
            {
               Sdk.Util10Ps.BaseCmdlet.MessageHelper.WriteWarning(
                  string.Format(Strings.ViCore_Util10_VmConfigSpecHelper_UnsupportedDiskType, hardDisk.Name));
               // If the harddisk is invalid, no need to change the crypto spec(also no need to add profile,
               // the vm profile should be changed by user request).
               return null;
            }
            configSpec = new VirtualDeviceConfigSpec();
            // Reassigning the parameter affects only this disk's spec and leaves the VM-level
            // profile untouched.
            if (tmpSpec is CryptoSpecEncrypt && profiles == null)
            {
               profiles = CreateDefinedProfiles(EncryptionServiceHelper.DEFAULT_ENCRYPTION_POLICY_ID);
            }
            // When no conversion happened, the VM's own crypto spec object is attached to every
            // disk's backing.
            AddCryptoToDeviceSpec(configSpec, tmpSpec);
         }
         else
         {
            configSpec = new VirtualDeviceConfigSpec();
         }

         // With no profiles and no crypto, the spec carries only the device and the edit
         // operation.
         if (profiles != null)
         {
            configSpec.Profile = profiles;
         }
         // ExtensionData is cast with as, so a non-VirtualDevice value yields a null Device.
         configSpec.Device = virtualDisk;
         configSpec.Operation = VirtualDeviceConfigSpecOperation.edit;
         return configSpec;
      }

      /// <summary>
      /// Example: a VM recrypt with NewKeyId K meets a flat unencrypted disk; the disk gets
      /// CryptoSpecEncrypt with key K. An encrypted or non-flat disk keeps the shallow recrypt
      /// unchanged.
      /// </summary>
      private CryptoSpec ConvertCryptoSpec(CryptoSpec cryptoSpec, VirtualDevice device)
      {
         // The flat disk is not encrypted yet, so it gets encrypted instead of a shallow recrypto.
         if (EncryptionServiceHelper.IsFlatHardDisk(device)
            && !EncryptionServiceHelper.IsHardDiskEncrypted(device)
            && cryptoSpec is CryptoSpecShallowRecrypt)
         {
            var encryptSpec = new CryptoSpecEncrypt();
            encryptSpec.CryptoKeyId = (cryptoSpec as CryptoSpecShallowRecrypt).NewKeyId;
            return encryptSpec;
         }
         return cryptoSpec;
      }

      /// <summary>
      /// Applies the VM-level encrypt rules to a single disk, choosing between recrypt and encrypt
      /// from the disk's own encryption state.
      /// </summary>
      private VirtualDeviceConfigSpec CreateEncryptDeviceSpec(
         HardDiskInterop hardDisk,
         StoragePolicyInterop storagePolicy,
         KeyProviderInterop keyProvider)
      {
         var spec = new VirtualDeviceConfigSpec();
         // Always should use the original VirtualDevice instead of EvteTo.Vim.VirtualDisk. The Vim disk will removes the unit number even if the vmdk
         // file had been bound directly.
         var virtualDisk = hardDisk.ExtensionData as VirtualDevice;
         // An encrypted disk with a key provider is recrypted to a new key. Without a provider,
         // only the given policy, if any, is applied.
         if (EncryptionServiceHelper.IsHardDiskEncrypted(hardDisk))
         {
            if (keyProvider != null)
            {
               AddRecryptoToDeviceSpec(spec, keyProvider);
            }
         }
         else
         {
            if (keyProvider != null)
            {
               AddEncryptoToDeviceSpec(spec, keyProvider);
            }
            // An unencrypted disk with no given policy gets the default encryption policy, even
            // when no key provider is supplied.
            if (storagePolicy == null)
            {
               AddProfileToDeviceSpec(spec, EncryptionServiceHelper.DEFAULT_ENCRYPTION_POLICY_ID);
            }
         }

         if (storagePolicy != null)
         {
            AddProfileToDeviceSpec(spec, storagePolicy.Id);
         }

         spec.Device = virtualDisk;
         spec.Operation = VirtualDeviceConfigSpecOperation.edit;
         return spec;
      }

      /// <summary>
      /// An unencrypted disk gets no crypto spec and receives a profile only when a policy is
      /// given. With no policy, the result is a bare edit of the device.
      /// </summary>
      private VirtualDeviceConfigSpec CreateDecryptDeviceSpec(
         HardDiskInterop hardDisk,
         StoragePolicyInterop storagePolicy = null)
      {
         var spec = new VirtualDeviceConfigSpec();
         var disk = hardDisk.ExtensionData as VirtualDevice;

         if (EncryptionServiceHelper.IsHardDiskEncrypted(disk))
         {
            // should set to the modified one than old one when adding new one or changing existed one
            AddDecryptoToDeviceSpec(spec);
            if (storagePolicy == null)
            {
               // The empty profile is used only when no policy is given; a given policy is set
               // below instead.
               spec.Profile = CreateEmptyProfile();
            }
         }

         if (storagePolicy != null)
         {
            AddProfileToDeviceSpec(spec, storagePolicy.Id);
         }

         spec.Device = disk;
         spec.Operation = VirtualDeviceConfigSpecOperation.edit;
         return spec;
      }

      /// <summary>
      /// Sets only NewKeyId, and returns the spec so disks can share it.
      /// </summary>
      private CryptoSpec AddRecryptoToVmConfigSpec(VirtualMachineConfigSpec vmSpec, KeyProviderInterop keyProvider)
      {
         var spec = new CryptoSpecShallowRecrypt();
         spec.NewKeyId = KeyHelper.GetCryptoKey(keyProvider);
         vmSpec.Crypto = spec;
         return spec;
      }

      /// <summary>
      /// Replaces any existing backing rather than merging into it.
      /// </summary>
      private void AddRecryptoToDeviceSpec(VirtualDeviceConfigSpec deviceSpec, KeyProviderInterop keyProvider)
      {
         var backingSpec = new VirtualDeviceConfigSpecBackingSpec();
         var cryptoSpec = new CryptoSpecShallowRecrypt();
         cryptoSpec.NewKeyId = KeyHelper.GetCryptoKey(keyProvider);
         backingSpec.Crypto = cryptoSpec;
         deviceSpec.Backing = backingSpec;
      }

      private CryptoSpec AddDecryptoToVmConfigSpec(VirtualMachineConfigSpec spec)
      {
         spec.Crypto = new CryptoSpecDecrypt();
         return spec.Crypto;
      }

      private VirtualMachineProfileSpec[] CreateEmptyProfile()
      {
         var emptyprofile = new VirtualMachineEmptyProfileSpec();
         return new VirtualMachineProfileSpec[] { emptyprofile };
      }

      /// <summary>
      /// isEncrypted selects between encrypt (false) and shallow recrypt (true), with the same key
      /// used in either case.
      /// </summary>
      public CryptoSpec CreateEncryptoSpec(CryptoKeyId cryptoKeyId, bool isEncrypted = false)
      {
         if (!isEncrypted)
         {
            return new CryptoSpecEncrypt()
            {
               CryptoKeyId = cryptoKeyId
            };
         }
         return  new CryptoSpecShallowRecrypt()
         {
            NewKeyId = cryptoKeyId
         };
      }

      /// <summary>
      /// Sets decrypt only when the backing is VirtualDiskFlatVer2BackingInfo with a KeyId.
      /// Otherwise disk.Backing is left as it was.
      /// </summary>
      public void AddDecryptoToVmCloneRelocateSpecDiskLocatorBackingSpec(VirtualMachineRelocateSpecDiskLocator disk)
      {
         if (disk.DiskBackingInfo is VirtualDiskFlatVer2BackingInfo
            && (disk.DiskBackingInfo as VirtualDiskFlatVer2BackingInfo).KeyId != null)
         {
            var spec = new VirtualMachineRelocateSpecDiskLocatorBackingSpec();
            spec.Crypto = new CryptoSpecDecrypt() { };
            disk.Backing = spec;
         }
      }

      /// <summary>
      /// Only flat ver2 backings are handled. An existing KeyId leads to a shallow recrypt, no
      /// KeyId to an encrypt, and any other backing type leaves disk.Backing untouched.
      /// </summary>
      public void AddEncryptoToVmCloneRelocateSpecDiskLocatorBackingSpec(
         CryptoKeyId cryptoKeyId,
         VirtualMachineRelocateSpecDiskLocator disk)
      {
         var backingInfo = disk.DiskBackingInfo as VirtualDiskFlatVer2BackingInfo;
         var spec = new VirtualMachineRelocateSpecDiskLocatorBackingSpec();
         if (backingInfo != null)
         {
            if (backingInfo.KeyId != null)
            {
               spec.Crypto = CreateEncryptoSpec(cryptoKeyId, true);
               disk.Backing = spec;
            }
            else
            {
               spec.Crypto = CreateEncryptoSpec(cryptoKeyId);
               disk.Backing = spec;
            }
         }
      }
   }
}
