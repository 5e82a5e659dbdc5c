/*
 * Tag links to its TagCategory, which carries a Cardinality and its entity types as an array of
 * strings.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Tagging
{
   public interface Tag : VIObject
   {
      TagCategory Category { get; }

      string Description { get; }
   }

   public interface TagCategory : VIObject
   {
      string Description { get; }

      V1.Cardinality Cardinality { get; }

      string[] EntityType { get; }
   }
}
