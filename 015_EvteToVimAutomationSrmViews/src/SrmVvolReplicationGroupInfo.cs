using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmVvolReplicationGroupInfo;
   using TViewReference = SrmObject;

   using TWsdl = WsdlTypes.SrmVvolReplicationGroupInfo;
	/// <summary>
	/// A replication group id paired with a display name.
	/// </summary>
	public class SrmVvolReplicationGroupInfo
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmVvolReplicationGroupInfo()
		{
		}

		public SrmVvolReplicationGroupInfo(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public ReplicationGroupId ReplicationGroup { get; set; }
		public System.String Name { get; set; }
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
         // A missing id stays null here. By contrast, ReplicationGroupId's own loader always
         // builds both of its parts.
         this.ReplicationGroup = wsdlObject.replicationGroup == null ? null : new ReplicationGroupId(wsdlObject.replicationGroup);
         this.Name = wsdlObject.name;
		}

      #endregion
   }
}
