/*
 * Interop face for annotations; it only extends the public annotation type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement
{
   public interface AnnotationInterop : Types.V1.AnnotationManagement.Annotation
   {
   }
}
