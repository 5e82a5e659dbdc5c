using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmIPSettings;
   using TViewReference = SrmObject;

   using TWsdl = WsdlTypes.SrmIPSettings;
	/// <summary>
	/// Gateway and DNS server lists used on the recovery site. Each property is a string array that
	/// maps one to one.
	/// </summary>
	public class SrmIPSettings
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmIPSettings()
		{
		}

		public SrmIPSettings(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public System.String[] IpV4Gateways { get; set; }
		public System.String[] IpV6Gateways { get; set; }
		public System.String[] DnsServerList { get; set; }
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
         // All three arrays are assigned by reference. A null array stays null, and changes made
         // through the view reach the source object.
         this.IpV4Gateways = wsdlObject.ipV4Gateways;
         this.IpV6Gateways = wsdlObject.ipV6Gateways;
         this.DnsServerList = wsdlObject.dnsServerList;
		}

      #endregion

		#region Helpers

		/// <summary>
		/// Converts the view into the wsdl data object
		/// </summary>
		/// <returns>The WSDL data object equivalent of the view</returns>
		internal TWsdl ToWsdl()
		{
			// ToWsdl also passes the view's arrays by reference. Changing the result afterwards
			// changes this view too.
			TWsdl result = new TWsdl();
			result.dnsServerList = this.DnsServerList;
			result.ipV4Gateways = this.IpV4Gateways;
			result.ipV6Gateways = this.IpV6Gateways;
			return result;
		}

		#endregion
	}
}
