/*
 * Declares annotations as name-value pairs, along with marker types; CustomAttribute is a
 * VIObject.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement
{
   public interface Annotation
   {
      string Name { get; }

      string Value { get; }
   }

   public interface Annotatable
   {
   }

   public interface CustomAttribute : VIObject
   {
   }

   public enum CustomAttributeTargetType
   {
   }
}
