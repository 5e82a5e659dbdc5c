using System;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = DeviceGroupId;
	using TWsdl = WsdlTypes.DeviceGroupId;

	/// <summary>
	/// View that wraps a single string id for a device group. It converts in both directions.
	/// </summary>
	public class DeviceGroupId
	: SrmObject,
	MapsToWsdl<TWsdl>
	{
		#region Constructors

		public DeviceGroupId()
		{
		}

		public DeviceGroupId(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject, /*client*/null);
		}

		#endregion

		#region Public Properties
		public System.String Id { get; set; }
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
			// LoadFromWsdl reads wsdlObject.id directly, so a null wsdlObject throws a
			// NullReferenceException here.
			this.Id = wsdlObject.id;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Converts the view into the wsdl data object
		/// </summary>
		/// <returns>The WSDL data object equivalent of the view</returns>
		internal TWsdl ToWsdl()
		{
			// A null Id is carried over unchanged.
			return new TWsdl()
			{
				id = this.Id
			};
		}
		#endregion
	}
}
