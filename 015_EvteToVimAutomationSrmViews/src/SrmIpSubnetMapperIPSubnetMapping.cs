using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmIpSubnetMapperIPSubnetMapping;
   using TViewReference = EvteTo.VimAutomation.Srm.Views.SrmObject;

   using TWsdl = EvteTo.VimAutomation.Srm.WsdlTypes.SrmIpSubnetMapperIPSubnetMapping;
	/// <summary>
	/// View of an IP subnet mapping between a primary and a secondary object. It is only loaded
	/// from the service here, so it has no ToWsdl helper and cannot be sent back.
	/// </summary>
	public class SrmIpSubnetMapperIPSubnetMapping
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
		#region Constructors

		public SrmIpSubnetMapperIPSubnetMapping()
		{
		}

		public SrmIpSubnetMapperIPSubnetMapping(TWsdl wsdlObject)
		{
			// The client argument is passed as null, so a view built through this constructor is
			// tied to no SrmClient.
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public EvteTo.Vim.ManagedObjectReference PrimaryObject { get; set; }
		public EvteTo.Vim.ManagedObjectReference SecondaryObject { get; set; }
		public SrmIPMapping IpMapping { get; set; }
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
         this.PrimaryObject = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.primaryObject);
         this.SecondaryObject = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.secondaryObject);
         // A missing IP mapping stays null instead of becoming an empty SrmIPMapping, so callers
         // must check for null.
         this.IpMapping = wsdlObject.ipMapping == null ? null : new SrmIPMapping(wsdlObject.ipMapping);
		}

      #endregion
   }
}
