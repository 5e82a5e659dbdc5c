using System;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmStorageProviderGroupDetails;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmStorageProviderGroupDetails;
	/// <summary>
	/// Storage provider group details. They add an array pair to the key held by the base class.
	/// </summary>
	public class SrmStorageProviderGroupDetails
		: SrmProtectionGroupDetails,
			MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmStorageProviderGroupDetails()
		{
		}

		#endregion

      #region Public Properties
		public EvteTo.Vim.ManagedObjectReference ArrayPair { get; set; }
		#endregion

		#region IMapsToWsdl<TWsdl> Members
		///<summary>
		/// Converts the wsdl data object to the view object
		///</summary>
		///<param name="client">The SrmClient object that originated this call (needed to associate any subsequent use of the
		/// View object with the right client</param>
		///<param name="wsdlObject">The WSDL type to convert</param>
		public override void LoadFromWsdl(WsdlTypes.SrmProtectionGroupDetails wsdlObject, SrmClient client)
		{
			// The override must take the base WSDL type, so the object is downcast here. Any other
			// type is rejected.
			var storageProviderGroupDetails = wsdlObject as TWsdl;
			if (storageProviderGroupDetails != null)
			{
				// The base loader runs first and fills Key, then ArrayPair is filled.
				base.LoadFromWsdl(wsdlObject, client);
				this.ArrayPair = global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(storageProviderGroupDetails.arrayPair);
			}
			else
			{
				// This branch also handles null input, so the message reports "null" instead of a
				// type name.
				throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject == null ? "null" : wsdlObject.GetType().FullName));
			}
		}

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
			((SrmProtectionGroupDetails)this).LoadFromWsdl(wsdlObject, client);
		}

      #endregion
   }
}
