using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmIPMappingSubnetRule;
   using TViewReference = SrmObject;

   using TWsdl = WsdlTypes.SrmIPMappingSubnetRule;
	/// <summary>
	/// One subnet rule: a protected-site subnet, a recovery-site subnet, DNS suffixes and recovery
	/// IP settings.
	/// </summary>
	public class SrmIPMappingSubnetRule
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmIPMappingSubnetRule()
		{
		}

		public SrmIPMappingSubnetRule(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public System.String Name { get; set; }
		public System.String RecoverySiteSubnet { get; set; }
		public System.String ProtectedSiteSubnet { get; set; }
		public System.String[] DnsSuffixes { get; set; }
		public SrmIPSettings RecoverySiteIPSettings { get; set; }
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
         this.Name = wsdlObject.name;
         this.RecoverySiteSubnet = wsdlObject.recoverySiteSubnet;
         this.ProtectedSiteSubnet = wsdlObject.protectedSiteSubnet;
         // The array is shared, not copied, so changing an element in the view also changes the
         // WSDL object it was loaded from.
         this.DnsSuffixes = wsdlObject.dnsSuffixes;
         this.RecoverySiteIPSettings = wsdlObject.recoverySiteIPSettings == null ? null : new SrmIPSettings(wsdlObject.recoverySiteIPSettings);
		}

      #endregion

		#region Helpers

		/// <summary>
		/// Converts the view into the wsdl data object
		/// </summary>
		/// <returns>The WSDL data object equivalent of the view</returns>
		internal TWsdl ToWsdl()
		{
			// The fields are set in a different order than in LoadFromWsdl. This has no effect,
			// because every field is set on its own.
			TWsdl result = new TWsdl();
			result.name = this.Name;
			result.protectedSiteSubnet = this.ProtectedSiteSubnet;
			result.recoverySiteSubnet = this.RecoverySiteSubnet;
			// The same DNS suffix array is passed back, so the view and the outgoing WSDL object
			// share one array.
			result.dnsSuffixes = this.DnsSuffixes;
			// Null IP settings are sent as null, matching how LoadFromWsdl treats them.
			result.recoverySiteIPSettings = this.RecoverySiteIPSettings == null ? null : this.RecoverySiteIPSettings.ToWsdl();
			return result;
		}

		#endregion
	}
}
