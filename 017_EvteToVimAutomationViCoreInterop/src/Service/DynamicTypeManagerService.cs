/*
 * Declares access to a host's ESXCLI: GetEsxCli builds it from a VMHostInterop, GetEsxCliElements
 * lists the elements for a dynamic type manager id, and CreateEmptyEsxCliObject returns a blank
 * object.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using EvteTo.VimAutomation.ViCore.Types.V1.EsxCli;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public interface DynamicTypeManagerService
   {
      Types.V1.EsxCli.EsxCli GetEsxCli(VMHostInterop host);

      List<EsxCliElement> GetEsxCliElements(string dynamicTypeManagerId);

      /// <summary>
      /// Returns a dictionary keyed by string instead of the list returned for an id.
      /// </summary>
      [Obsolete("This method overload is deprecated and will be removed in a future version.")]
      Dictionary<string, EsxCliElement> GetEsxCliElements(object parentElement);

      [Obsolete("This method is deprecated and will be removed in a future version.")]
      List<MethodInfo> GetEsxCliElementMethodInfo(EsxCliElement esxCliElement);

      EsxCliObject CreateEmptyEsxCliObject();
   }
}
