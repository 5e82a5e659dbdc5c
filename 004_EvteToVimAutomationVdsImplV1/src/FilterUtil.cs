using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Helper class that provides useful methods for filtering various vds objects.
   /// </summary>
   public class FilterUtil
   {
      /// <summary>
      /// Check if an object name is matched by a pattern from the name filter.
      /// </summary>
      /// <param name="name">The name to check</param>
      /// <param name="nameFilter">Array of filters</param>
      /// <returns>true if no name filter is specified or if the passed object can pass the filter
      /// false if the object is filtered</returns>
      public static bool CheckNameFilter(string name, string[] nameFilter)
      {
         // A null or empty filter array matches every name, including a null name.
         return Sdk.Util10.CommonUtil.IsEmpty(nameFilter) ||
                Sdk.Util10Ps.CommonUtil.MatchAny(nameFilter, name);
      }
   }
}
