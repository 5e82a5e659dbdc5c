using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmInventoryMappingResourcePoolMapping;
   using TViewReference = SrmObject;

   using TWsdl = EvteTo.VimAutomation.Srm.WsdlTypes.SrmInventoryMappingResourcePoolMapping;
	/// <summary>
	/// Resource pool mapping between a primary and a secondary inventory object. It converts one
	/// way only, from WSDL to view.
	/// </summary>
	public class SrmInventoryMappingResourcePoolMapping
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmInventoryMappingResourcePoolMapping()
		{
		}

		public SrmInventoryMappingResourcePoolMapping(TWsdl wsdlObject)
		{
			// The client is null, so the view is tied to no SrmClient.
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public EvteTo.Vim.ManagedObjectReference PrimaryObject { get; set; }
		public EvteTo.Vim.ManagedObjectReference SecondaryObject { get; set; }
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
         // Both references go through the shared Convert.ToView helper, the same as the other
         // inventory mappings.
         this.PrimaryObject = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.primaryObject);
         this.SecondaryObject = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.secondaryObject);
		}

      #endregion
   }
}
