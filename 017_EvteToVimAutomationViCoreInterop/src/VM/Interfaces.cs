/*
 * Interop faces for snapshots, VM questions and their options, and resource configuration.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM
{
   public interface SnapshotInterop : V1.VIObjectInterop
   {
   }

   public interface VMQuestionInterop
   {
   }

   public interface VMQuestionOptionInterop
   {
   }

   public interface VMResourceConfigurationInterop
   {
   }
}
