using System.Collections.Generic;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;

namespace EvteTo.Mirage.Types.Utils
{
   public class IdFilterParser
   {
      /// <summary>
      /// Get all the filters from the input strings
      /// </summary>
      /// <param name="field">The filter field object</param>
      /// <param name="values">The input Id strings to be filtered</param>
      /// <returns>A QueryFilter that stores all the "OR" filters between inputs</returns>
      public static QueryFilter GetFilters(FilterField field, string[] values)
      {
         return IdFilterParserBase.GetFilters(field, values, GetValue);
      }

      /// <summary>
      /// Throws IdParserException when the field has no entry in FilterFieldTagDict, so any new id
      /// filter field must be added to the dictionary.
      /// </summary>
      private static Id GetValue(FilterField field, string value)
      {
         if (!FilterFieldTagDict.ContainsKey(field))
            throw new IdParserException("The filter fieldForImageId has no corresponding tag");

         return IdParser.GetId(value, FilterFieldTagDict[field]);
      }

      /// <summary>
      /// Several fields share one tag. CVD_DEVICE_ID uses the device tag and CVD_POLICY_ID uses the
      /// policy tag. BASE_IMAGE_LAYER_ID uses the generic layer tag, not the base tag.
      /// </summary>
      private static readonly Dictionary<FilterField, string> FilterFieldTagDict = new Dictionary<FilterField, string>
            {
                  {FilterField.POLICY_ID, ConstantStrings.Policy},
                  {FilterField.CVD_ID, ConstantStrings.Cvd},
                  {FilterField.VOLUME_ID, ConstantStrings.Volume},
                  {FilterField.DEVICE_ID, ConstantStrings.Device},
                  {FilterField.CVD_DEVICE_ID, ConstantStrings.Device},
                  {FilterField.CVD_POLICY_ID, ConstantStrings.Policy},
                  {FilterField.BASE_IMAGE_LAYER_ID, ConstantStrings.Layer},
                  {FilterField.COLLECTION_ID, ConstantStrings.Collection}
            };
   }
}
