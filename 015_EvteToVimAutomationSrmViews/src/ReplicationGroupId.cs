namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = ReplicationGroupId;
	using TWsdl = WsdlTypes.ReplicationGroupId;

	/// <summary>
	/// Identifies a replication group by two parts: a fault domain and a device group. It converts
	/// in both directions.
	/// </summary>
	public class ReplicationGroupId
	: SrmObject,
	MapsToWsdl<TWsdl>
	{
		#region Constructors

		public ReplicationGroupId()
		{
		}

		public ReplicationGroupId(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject, /*client*/null);
		}

		#endregion

		#region Public Properties
		public FaultDomainId FaultDomainId { get; set; }
		public DeviceGroupId DeviceGroupId { get; set; }
		#endregion

		#region IMapsToWsdl<TWsdl> Members

		/// <summary>
		/// Converts the WSDL data object to the view object
		/// </summary>
		/// <param name="client">
		/// The SrmClient object that originated this call (needed to associate any subsequent use of the
		/// View object with the right client
		/// </param>
		/// <param name="wsdlObject">The WSDL type to convert</param>
		public void LoadFromWsdl(TWsdl wsdlObject, SrmClient client)
		{
			// Both parts are always built, even when the WSDL part is null, so a null part reaches
			// the FaultDomainId or DeviceGroupId loader.
			this.FaultDomainId = new FaultDomainId(wsdlObject.faultDomainId);
			this.DeviceGroupId = new DeviceGroupId(wsdlObject.deviceGroupId);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Converts the view into the WSDL data object
		/// </summary>
		/// <returns>The WSDL data object equivalent of the view</returns>
		internal TWsdl ToWsdl()
		{
			// Both ids are dereferenced here, so a view whose FaultDomainId or DeviceGroupId is
			// null throws a NullReferenceException.
			return new TWsdl()
			{
				deviceGroupId = this.DeviceGroupId.ToWsdl(),
				faultDomainId = this.FaultDomainId.ToWsdl()
			};
		}
		#endregion
	}
}
