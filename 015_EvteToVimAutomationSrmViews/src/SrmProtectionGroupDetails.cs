using System;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmProtectionGroupDetails;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmProtectionGroupDetails;
	/// <summary>
	/// Base view for protection group details. It has no constructor that takes a WSDL object, so
	/// callers must create it and then call LoadFromWsdl themselves.
	/// </summary>
	public class SrmProtectionGroupDetails
		: SrmObject,
			MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmProtectionGroupDetails()
		{
		}

		#endregion

      #region Public Properties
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
        public virtual void LoadFromWsdl(TWsdl wsdlObject, SrmClient client)
      {
         // This method is virtual so subclasses can check the runtime WSDL type and then load
         // their own extra fields.
         this.Key = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(wsdlObject.key);
		}

      #endregion
   }
}
