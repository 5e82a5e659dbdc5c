using System.Collections;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands
{
   /// <summary>
   /// The MoHelper and CommonUtil helpers that the cmdlets call in extension form.
   /// </summary>
   internal static class HelperExtensions
   {
      public static T ConvertToVersion<T>(this VIObjectCore obj) where T : VIObjectCoreInterop => Sdk.Util10.MoHelper.ConvertToVersion<T>(obj);

      public static List<T> ConvertToVersion<T>(this IEnumerable collection) where T : VIObjectCore => Sdk.Util10.MoHelper.ConvertToVersion<T>(collection);
   }
}
