using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmInventoryMappingTestNetworkMapping;
   using TViewReference = SrmObject;

   using TWsdl = EvteTo.VimAutomation.Srm.WsdlTypes.SrmInventoryMappingTestNetworkMapping;
	/// <summary>
	/// Test network mapping. It uses Key and TestNetwork where the other mappings use primary and
	/// secondary objects, and it converts one way only.
	/// </summary>
	public class SrmInventoryMappingTestNetworkMapping
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmInventoryMappingTestNetworkMapping()
		{
		}

		public SrmInventoryMappingTestNetworkMapping(TWsdl wsdlObject)
		{
			// The client is null, so the view is tied to no SrmClient.
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public EvteTo.Vim.ManagedObjectReference Key { get; set; }
		public EvteTo.Vim.ManagedObjectReference TestNetwork { get; set; }
		#endregion

      #region IMapsToWsdl<TWsdl> Members

		/// <summary>
		/// Converts the wsdl data object to the view object
		/// </summary>
		/// <param name="client">
		/// The SrmClient object that originated this call (needed to associate any subsequent use of the
		/// View object with the right client
		/// </param>
		/// <param name="wsdlObject">The WSDL type to convert</param>
		public void LoadFromWsdl(TWsdl wsdlObject, SrmClient client)
      {
         // Both references go through the shared Convert.ToView helper, the same as every other
         // managed object reference here.
         this.Key = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.key);
         this.TestNetwork = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.testNetwork);
		}

      #endregion
   }
}
