using System;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmVvolUnprotectedVmInfo;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmVvolUnprotectedVmInfo;
	/// <summary>
	/// Unprotected VMs grouped by the replication group and protection group they belong to.
	/// </summary>
	public class SrmVvolUnprotectedVmInfo
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmVvolUnprotectedVmInfo()
		{
		}

		public SrmVvolUnprotectedVmInfo(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public SrmVvolReplicationGroupInfo ReplicationGroup { get; set; }
		public EvteTo.Vim.ManagedObjectReference ProtectionGroup { get; set; }
		public SrmVvolVmInfo[] UnprotectedVms { get; set; }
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
         // A missing replication group stays null instead of becoming an empty object.
         this.ReplicationGroup = wsdlObject.replicationGroup == null ? null : new SrmVvolReplicationGroupInfo(wsdlObject.replicationGroup);
         this.ProtectionGroup = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.protectionGroup);
         // The VM list is null-checked here, but each SrmVvolVmInfo still throws if its own
         // replicationGroups is null.
         this.UnprotectedVms = wsdlObject.unprotectedVms == null ? null : wsdlObject.unprotectedVms.Select(s => new SrmVvolVmInfo(s)).ToArray();
		}

      #endregion
   }
}
