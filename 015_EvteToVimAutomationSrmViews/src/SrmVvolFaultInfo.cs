using System;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views
{
	using TView = SrmVvolFaultInfo;
	using TViewReference = SrmObject;

	using TWsdl = WsdlTypes.SrmVvolFaultInfo;
	/// <summary>
	/// Lists of warnings and errors reported for a VVol group.
	/// </summary>
	public class SrmVvolFaultInfo
		: SrmObject,
			MapsToWsdl<TWsdl>
	{
      #region Constructors

		public SrmVvolFaultInfo()
		{
		}

		public SrmVvolFaultInfo(TWsdl wsdlObject)
		{
			LoadFromWsdl(wsdlObject,/*client*/null);
		}

		#endregion

      #region Public Properties
		public EvteTo.Vim.LocalizedMethodFault[] Warnings { get; set; }
		public EvteTo.Vim.LocalizedMethodFault[] Errors { get; set; }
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
         // Each fault is converted through Convert.ToView, in order. A null list stays null and an
         // empty list stays empty.
         this.Warnings = wsdlObject.warnings == null ? null : wsdlObject.warnings.Select(s => global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(s)).ToArray();
         this.Errors = wsdlObject.errors == null ? null : wsdlObject.errors.Select(s => global::EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(s)).ToArray();
		}

      #endregion
   }
}
