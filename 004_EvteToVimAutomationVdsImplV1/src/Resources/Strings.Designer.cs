namespace EvteTo.VimAutomation.Vds.Impl.Resources
{
   /// <summary>The strings of the Vds implementation (Strings.resx).</summary>
   internal class Strings
   {
      private static System.Resources.ResourceManager s_resourceManager;

      internal static System.Resources.ResourceManager ResourceManager
      {
         get
         {
            return s_resourceManager ?? (s_resourceManager = new System.Resources.ResourceManager(
               "EvteTo.VimAutomation.Vds.Impl.Resources.Strings", typeof(Strings).Assembly));
         }
      }

      /// <summary>Looks up a localized string similar to The identifier is not a valid distributed switch or port group identifier.</summary>
      internal static string Vds_Impl_VDCoreObjectInteropCoreServiceProviderImpl_ParseObjectRetrievalInfo_Error => ResourceManager.GetString("Vds_Impl_VDCoreObjectInteropCoreServiceProviderImpl_ParseObjectRetrievalInfo_Error");

      /// <summary>Looks up a localized string similar to The backup file holds no port group configuration.</summary>
      internal static string VDS_Impl_VDPortGroupServiceImpl_SetVDPortgroup_InvalidConfigurationFile => ResourceManager.GetString("VDS_Impl_VDPortGroupServiceImpl_SetVDPortgroup_InvalidConfigurationFile");

      /// <summary>Looks up a localized string similar to Distributed switch '{0}' is not a EvteTo distributed switch; its configuration cannot be exported.</summary>
      internal static string VDS_Impl_VDSwitchBackupManager_FindSwitchView_UnsupportedSwitchType => ResourceManager.GetString("VDS_Impl_VDSwitchBackupManager_FindSwitchView_UnsupportedSwitchType");

      /// <summary>Looks up a localized string similar to Port group '{0}' is not on a EvteTo distributed switch; its configuration cannot be exported.</summary>
      internal static string VDS_Impl_VDSwitchServiceImpl_ExportVDPortGroup_UnsupportedSwitchType => ResourceManager.GetString("VDS_Impl_VDSwitchServiceImpl_ExportVDPortGroup_UnsupportedSwitchType");

      /// <summary>Looks up a localized string similar to Invalid path specified.</summary>
      internal static string VDS_Impl_VDSwitchServiceImpl_ExportVDSwitch_Invalid_path_specified => ResourceManager.GetString("VDS_Impl_VDSwitchServiceImpl_ExportVDSwitch_Invalid_path_specified");

      /// <summary>Looks up a localized string similar to The '{0}' property of {1} is obsolete.</summary>
      internal static string VdsImpl_PropertyNotSupported => ResourceManager.GetString("VdsImpl_PropertyNotSupported");

      /// <summary>Looks up a localized string similar to VLAN settings need a EvteTo distributed switch.</summary>
      internal static string VdsImpl_VDPortgroupServiceImpl_ConfigureVlanSpec_NonEvtetoSwitch => ResourceManager.GetString("VdsImpl_VDPortgroupServiceImpl_ConfigureVlanSpec_NonEvtetoSwitch");

      /// <summary>Looks up a localized string similar to The host of physical adapter '{0}' is not part of distributed switch '{1}'.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_AdapterHostNotInVds => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_AdapterHostNotInVds");

      /// <summary>Looks up a localized string similar to Distributed switch '{0}' has no free uplink ports.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_DvsHasNoFreeUplinks => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_AddVDSwitchPhysicalNetworkAdapter_DvsHasNoFreeUplinks");

      /// <summary>Looks up a localized string similar to Host '{0}' is already part of distributed switch '{1}'.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_HostAlreadyAdded => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_HostAlreadyAdded");

      /// <summary>Looks up a localized string similar to No hosts to add.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_NoVMHostsToAdd => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_NoVMHostsToAdd");

      /// <summary>Looks up a localized string similar to No hosts to remove.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_NoVMHostsToRemove => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_NoVMHostsToRemove");

      /// <summary>Looks up a localized string similar to Physical adapter '{0}' is not part of a distributed switch.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_RemoveVDSwitchPhysicalNetworkAdapter_AdapterNotAdded");

      /// <summary>Looks up a localized string similar to Host '{0}' is not in the datacenter of the distributed switch.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_VMHostInInvalidDatacenter => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_VMHostInInvalidDatacenter");

      /// <summary>Looks up a localized string similar to Host '{0}' is not part of distributed switch '{1}'.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_VMHostNotAdded => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_VMHostNotAdded");

      /// <summary>Looks up a localized string similar to Invalid version. Valid versions: {0}.</summary>
      internal static string VdsImpl_VDSwitchServiceImpl_ValidateVDSwitchVersion_InvalidVersion => ResourceManager.GetString("VdsImpl_VDSwitchServiceImpl_ValidateVDSwitchVersion_InvalidVersion");

      /// <summary>Looks up a localized string similar to Host virtual adapter '{0}' was not found.</summary>
      internal static string Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC => ResourceManager.GetString("Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByHostVirtualNic_MissingFilterNIC");

      /// <summary>Looks up a localized string similar to Network adapter '{0}' was not found.</summary>
      internal static string Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByNetworkAdapter_MissingFilterNIC => ResourceManager.GetString("Vds_Impl_VDPortgroupServiceImpl_GetPortgroupKeysByNetworkAdapter_MissingFilterNIC");

      /// <summary>Looks up a localized string similar to A new name cannot be given when the identifiers are kept.</summary>
      internal static string Vds_Impl_VDSwitchServiceImpl_NewFromBackup_Error => ResourceManager.GetString("Vds_Impl_VDSwitchServiceImpl_NewFromBackup_Error");

      /// <summary>Looks up a localized string similar to The Failback property is obsolete; use FailBack.</summary>
      internal static string Vds_UplinkTeamingPolicyImpl_Failback_Obsolete => ResourceManager.GetString("Vds_UplinkTeamingPolicyImpl_Failback_Obsolete");
   }
}
