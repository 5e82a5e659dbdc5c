using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Vds.Impl.V1.Util;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Exposing the EvteTo.Vim.EvteToDVSPvlanMapEntry object
   /// </summary>
   internal class PrivateVlanConfigurationImpl : PrivateVlanConfigurationInterop
   {
      /// <summary>
      /// Filled lazily from the switch config; stays zero when no entry matches the secondary VLAN
      /// id.
      /// </summary>
      private int _primaryVlanId;

      private readonly int _secondaryVlanId;

      private readonly VDSwitchInterop _parentSwitch;

      private PrivateVlanType _privateVlanType;

      private bool _isInitialized;

      /// <summary>
      /// Initializes the PrivateVlanConfigurationImpl using the specified parameters.
      /// </summary>
      /// <param name="secondaryVlanId">The secondary VLAN ID of the private VLAN</param>
      /// <param name="parentSwitch">The VDSwitch in which this private VLAN is configured</param>
      public PrivateVlanConfigurationImpl(int secondaryVlanId, VDSwitchInterop parentSwitch)
      {
         _secondaryVlanId = secondaryVlanId;
         _parentSwitch = parentSwitch;
         _isInitialized = false;
      }

      /// <summary>
      /// Populates the properties of the PrivateVlanConfigurationImpl with the specified parameters.
      /// </summary>
      protected void Initialize()
      {
         // The server is queried at most once per object, even when the lookup failed or found
         // nothing.
         if (_isInitialized)
         {
            return;
         }

         try
         {
            // Fetches the switch view from the server on first access to a primary id or type.
            var vdsConfig = (EvteToDVSConfigInfo)((EvteTo.Vim.DistributedVirtualSwitch)((VDObjectCoreInterop)_parentSwitch).GetClient().VIClient.
               ConnectivityService.ViNetClient.GetView(
               MoHelper.ConvertToViNetMoRef(((VIObject)_parentSwitch).Id), null)).Config;
            // The first entry whose secondary id matches wins; a promiscuous entry uses the same
            // id for both primary and secondary.
            var primaryPoolEntry = System.Array.Find(
               vdsConfig.PvlanConfig,
               entry => entry.SecondaryVlanId == _secondaryVlanId);      
            // No matching entry leaves primary id and type at their defaults rather than throwing.
            if (primaryPoolEntry != null)
            {       
               _primaryVlanId = primaryPoolEntry.PrimaryVlanId;
               _privateVlanType = EnumUtil.ToPrivateVlanType(primaryPoolEntry.PvlanType);
            }
         }
         finally
         {
            // Set in finally so a failed server call is not retried; later reads return defaults
            // while the first call's exception still propagates.
            _isInitialized = true;
         }
      }

      /// <summary>
      /// Gets the type of this VLAN configuration.
      /// </summary>
      public VlanType VlanType
      {
         get { return VlanType.PrivateVlan; }
      }

      /// <summary>
      /// Gets the VLAN ID of the primary VLAN.
      /// </summary>
      public int PrimaryVlanId
      {
         get
         {
            Initialize();
            return _primaryVlanId;
         }
      }

      /// <summary>
      /// Gets the VLAN ID of the secondary VLAN.
      /// </summary>
      public int SecondaryVlanId
      {
         get { return _secondaryVlanId; }
      }

      /// <summary>
      /// Gets the type of Private VLAN like: promiscuous, isolated or community.
      /// </summary>
      public PrivateVlanType PrivateVlanType
      {
         get
         {
            Initialize();
            return _privateVlanType;
         }
      }

      /// <returns>The VLAN type and VLAN id of the VLAN configuration.</returns>
      public override string ToString()
      {
         // Uses only the secondary id, so printing never triggers a server query; for secondary
         // 101 it gives "PVLAN 101".
         return string.Format("PVLAN {0}", _secondaryVlanId);
      }
   }
}
