/*
 * Interop faces for alarm types; each adds no members, and the definition also joins object
 * interop.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Alarm
{
   public interface AlarmDefinitionInterop : V1.VIObjectInterop, Types.V1.Alarm.AlarmDefinition
   {
   }

   public interface AlarmTriggerArgumentInterop : Types.V1.Alarm.AlarmTriggerArgument
   {
   }

   public interface AlarmTriggerInterop : Types.V1.Alarm.AlarmTrigger
   {
   }
}
