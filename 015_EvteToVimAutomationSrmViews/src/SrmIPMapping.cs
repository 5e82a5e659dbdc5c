using System;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmIPMapping;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmIPMapping;

	/// <summary>
	/// Named IP mapping that holds a set of subnet rules. It converts in both directions, so a
	/// script can change it and send it back to the service.
	/// </summary>
	public class SrmIPMapping
		: SrmObject,
			MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmIPMapping()
		{
		}

		public SrmIPMapping(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject, /*client*/null);
		}

		#endregion

		#region Public Properties
		public System.String Name { get; set; }
		public SrmIPMappingSubnetRule[] Rules { get; set; }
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
			// Each rule is converted on its own, in order. A null array stays null and an empty
			// array stays empty, so the two cases remain distinct.
			this.Rules = wsdlObject.rules == null ? null : wsdlObject.rules.Select(s => new SrmIPMappingSubnetRule(s)).ToArray();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Converts the view into the wsdl data object
		/// </summary>
		/// <returns>The WSDL data object equivalent of the view</returns>
		internal TWsdl ToWsdl()
		{
			TWsdl result = new TWsdl();
			result.name = this.Name;
			// Turns the rules back into WSDL objects in the same order. A null Rules array is sent
			// as null.
			result.rules = this.Rules == null ? null : this.Rules.Select(s => s.ToWsdl()).ToArray();
			return result;
		}

		#endregion
	}
}
