using System;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmVvolDomainInfo;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmVvolDomainInfo;
	/// <summary>
	/// VVol domain details: the fault domain id, VASA provider details and source replication
	/// groups.
	/// </summary>
	public class SrmVvolDomainInfo
		: SrmObject,
			MapsToWsdl<TWsdl>
	{

		#region Constructors

		public SrmVvolDomainInfo()
		{
		}

		public SrmVvolDomainInfo(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject, /*client*/null);
		}

		#endregion

		#region Public Properties
		public FaultDomainId Id { get; set; }
		public System.String Name { get; set; }
		public System.String Description { get; set; }
		public System.String VasaProviderUid { get; set; }
		public System.String VasaProviderVendor { get; set; }
		public System.String VasaProviderModel { get; set; }
		public System.String VasaProviderVersion { get; set; }
		public SrmVvolReplicationGroupInfo[] SourceReplicationGroups { get; set; }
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
			// Id is always built, even when the source id is null, so a null id reaches the
			// FaultDomainId loader.
			this.Id = new FaultDomainId(wsdlObject.id);
			this.Name = wsdlObject.name;
			this.Description = wsdlObject.description;
			this.VasaProviderUid = wsdlObject.vasaProviderUid;
			this.VasaProviderVendor = wsdlObject.vasaProviderVendor;
			this.VasaProviderModel = wsdlObject.vasaProviderModel;
			this.VasaProviderVersion = wsdlObject.vasaProviderVersion;
			// A null list of source replication groups stays null. An empty list stays empty.
			this.SourceReplicationGroups = wsdlObject.sourceReplicationGroups == null ? null : wsdlObject.sourceReplicationGroups.Select(s => new SrmVvolReplicationGroupInfo(s)).ToArray();
		}

		#endregion
	}
}
