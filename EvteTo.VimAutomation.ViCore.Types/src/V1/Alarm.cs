/*
 * Declares alarm types as empty interfaces and enums with no members. AlarmDefinition is the only
 * one that is a VIObject.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Alarm
{
   public interface AlarmAction
   {
   }

   public interface AlarmActionTrigger
   {
   }

   public interface AlarmDefinition : VIObject
   {
   }

   public interface AlarmTrigger
   {
   }

   public interface AlarmTriggerArgument
   {
   }

   /// <summary>
   /// With no members, the only value it has by default is 0.
   /// </summary>
   public enum ActionType
   {
   }

   public enum AlarmTriggerArgumentOperatorType
   {
   }

   public enum EntityStatus
   {
   }

   public interface EventType
   {
   }

   public interface Metric
   {
   }

   public enum MetricAlarmOperator
   {
   }

   public enum TriggerType
   {
   }
}
