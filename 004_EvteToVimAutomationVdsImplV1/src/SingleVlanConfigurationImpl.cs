using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Class that implements single VLAN configuration.
   /// </summary>
   internal class SingleVlanConfigurationImpl : SingleVlanConfigurationInterop
   {
      private readonly int _vlanId;

      /// <summary>
      /// Initializes the SingleVlanConfigurationImpl with the VLAN ID specified.
      /// </summary>
      /// <param name="vlanId">The VLAN ID that will be used in the configuration.</param>
      public SingleVlanConfigurationImpl(int vlanId)
      {
         // Stored as given; no range check is made on the id.
         _vlanId = vlanId;
      }

      /// <summary>
      /// Gets the type of this VLAN configuration.
      /// </summary>
      public VlanType VlanType
      {
         get { return VlanType.SingleVlan; }
      }

      /// <summary>
      /// Gets the VLAN ID of the SingleVlanConfigurationImpl.
      /// </summary>
      public int VlanId
      {
         get { return _vlanId; }
      }

      /// <returns>The VLAN type and VLAN id of the VLAN configuration.</returns>
      public override string ToString()
      {
         // VlanId is the only meaninfull data when this VLAN configration is used.              
         return string.Format("VLAN {0}", _vlanId);   
      }
   }
}
