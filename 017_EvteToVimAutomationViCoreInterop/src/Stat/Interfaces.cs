/*
 * Interop faces for diagnostics, logs, metrics, samples and statistics intervals; only the event
 * type and stat interval faces extend public types.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Stat
{
   public interface DiagnosticBundleInterop
   {
   }

   public interface EventTypeInterop : Types.V1.Alarm.EventType
   {
   }

   public interface LogDescriptorInterop
   {
   }

   public interface LogInterop
   {
   }

   public interface MetricInterop
   {
   }

   public interface SampleInterop
   {
   }

   public interface StatIntervalInterop : V1.VIObjectInterop, Types.V1.Stat.StatInterval
   {
   }
}
