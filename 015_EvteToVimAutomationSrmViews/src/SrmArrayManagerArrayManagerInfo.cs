using System;

namespace EvteTo.VimAutomation.Srm.Views
{
   using TView = SrmArrayManagerArrayManagerInfo;
   using TViewReference = SrmObject;

   using TWsdl = EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayManagerInfo;
	/// <summary>
	/// Array manager info. The view carries only the manager's name.
	/// </summary>
	public class SrmArrayManagerArrayManagerInfo
		: SrmObject,
		   	MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmArrayManagerArrayManagerInfo()
		{
		}

		public SrmArrayManagerArrayManagerInfo(TWsdl wsdlObject)
		{
			// The client is null, so the view is tied to no SrmClient.
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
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
         // A null name is carried over unchanged. A null wsdlObject throws a
         // NullReferenceException here.
         this.Name = wsdlObject.name;
		}

      #endregion
   }
}
