using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
   public class PolicyInfoFilterParser
   {
      /// <summary>
      /// Get all the filters from the input PolicyInfo objects
      /// </summary>
      /// <param name="field">The filter field object</param>
      /// <param name="policy">The input policy objects to be filtered</param>
      /// <returns>A QueryFilter that stores all the "OR" filters between inputs</returns>
      public static QueryFilter GetFilters(FilterField field, PolicyInfo[] policy)
      {
         return IdFilterParserBase.GetObjectFilters(field, policy, GetValue);
      }

      /// <summary>
      /// A null policy yields a null ImageId. The policy's ImageId string is re-parsed with the
      /// policy tag, so it must be in the form PolicyInfo produced.
      /// </summary>
      private static ImageId GetValue(FilterField field, PolicyInfo policy)
      {
         if (policy != null)
            return IdParser.GetImageId(policy.ImageId, Constants.Policy);
         return null;
      }
   }
}
