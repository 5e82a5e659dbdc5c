using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmVvolGroupDetails;
   using TViewReference = SrmObject;

   using TWsdl = WsdlTypes.SrmVvolGroupDetails;
	/// <summary>
	/// VVol protection group details: the domain, the replication groups, protected and unprotected
	/// VMs, and faults.
	/// </summary>
	public class SrmVvolGroupDetails
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmVvolGroupDetails()
		{
		}

		public SrmVvolGroupDetails(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public FaultDomainId Domain { get; set; }
		public SrmVvolReplicationGroupInfo[] ReplicationGroups { get; set; }
		public SrmVvolVmInfo[] ProtectedVms { get; set; }
		public SrmVvolVmInfo[] UnprotectedVms { get; set; }
		public bool Primary { get; set; }
		public SrmVvolFaultInfo Faults { get; set; }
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
         // The domain is always built, even when the WSDL domain is null, so a null domain reaches
         // the FaultDomainId loader.
         this.Domain = new FaultDomainId(wsdlObject.domain);
         // Each array stays null when the source array is null, so callers must check for null
         // rather than expect an empty array.
         this.ReplicationGroups = wsdlObject.replicationGroups == null ? null : wsdlObject.replicationGroups.Select(s => new SrmVvolReplicationGroupInfo(s)).ToArray();
         this.ProtectedVms = wsdlObject.protectedVms == null ? null : wsdlObject.protectedVms.Select(s => new SrmVvolVmInfo(s)).ToArray();
         this.UnprotectedVms = wsdlObject.unprotectedVms == null ? null : wsdlObject.unprotectedVms.Select(s => new SrmVvolVmInfo(s)).ToArray();
         this.Primary = wsdlObject.primary;
         // Missing faults stay null instead of becoming an empty fault object.
         this.Faults = wsdlObject.faults == null ? null : new SrmVvolFaultInfo(wsdlObject.faults);
		}

      #endregion
   }
}
