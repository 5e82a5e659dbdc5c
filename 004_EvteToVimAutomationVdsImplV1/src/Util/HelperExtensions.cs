/*
 * Exposes helpers from ViCore.Util10.MoHelper, Sdk.Util10.MoHelper and Sdk.Util10.CommonUtil as
 * extension methods, each a one-line forward that adds no logic. They convert string ids to and
 * from ManagedObjectReference, a VI object core to a chosen interop version, and a list to a
 * read-only collection.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// The MoHelper and CommonUtil helpers that this part calls in extension form.
   /// </summary>
   internal static class HelperExtensions
   {
      public static ManagedObjectReference ConvertToViNetMoRef(this string id) => ViCore.Util10.MoHelper.ConvertToViNetMoRef(id);

      public static string ConvertToStringId(this ManagedObjectReference moRef) => ViCore.Util10.MoHelper.ConvertToStringId(moRef);

      public static T ConvertToVersion<T>(this VIObjectCore obj) where T : VIObjectCoreInterop => Sdk.Util10.MoHelper.ConvertToVersion<T>(obj);

      public static System.Collections.ObjectModel.ReadOnlyCollection<T> AsReadOnly<T>(this System.Collections.Generic.IList<T> list) => Sdk.Util10.CommonUtil.AsReadOnly(list);
   }
}
