using System;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmVvolVmInfo;
   using TViewReference = SrmObject;

   using TWsdl = WsdlTypes.SrmVvolVmInfo;
	/// <summary>
	/// A VM's name and reference, with the replication groups it belongs to.
	/// </summary>
	public class SrmVvolVmInfo
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmVvolVmInfo()
		{
		}

		public SrmVvolVmInfo(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public SrmVvolReplicationGroupInfo[] ReplicationGroups { get; set; }
		public System.String Name { get; set; }
		public EvteTo.Vim.ManagedObjectReference Key { get; set; }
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
         // This array is left null when replicationGroups is null,
         // like the other arrays.
         this.ReplicationGroups = wsdlObject.replicationGroups == null ? null : wsdlObject.replicationGroups.Select(s => new SrmVvolReplicationGroupInfo(s)).ToArray();
         this.Name = wsdlObject.name;
         // The key goes through the shared Convert.ToView helper.
         this.Key = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.key);
		}

      #endregion
   }
}
