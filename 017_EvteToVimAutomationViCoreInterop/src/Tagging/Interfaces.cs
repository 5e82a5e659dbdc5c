/*
 * Interop faces for tags, tag categories and tag assignments; assignments declare nothing.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Tagging
{
   public interface TagInterop : V1.VIObjectInterop, Types.V1.Tagging.Tag
   {
   }

   public interface TagCategoryInterop : V1.VIObjectInterop, Types.V1.Tagging.TagCategory
   {
   }

   public interface TagAssignmentInterop
   {
   }
}
