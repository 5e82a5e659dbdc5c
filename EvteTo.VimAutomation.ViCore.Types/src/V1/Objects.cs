/*
 * Core types shared across the namespace: the V1.ExtensionData interface that many other
 * interfaces extend, plus server, property and task interfaces. The enums cover shares, swap file
 * placement, server mode, aggregation and cardinality.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1
{
   public interface ExtensionData
   {
      object ExtensionData { get; }

      void LockUpdates();

      void UnlockUpdates();
   }

   public interface VIServer : VIConnection
   {
   }

   public interface VIProperty
   {
      string Name { get; }
   }

   /// <summary>
   /// The base is fully qualified because, inside this namespace, the simple name Task would bind
   /// to this interface, and an interface cannot extend itself.
   /// </summary>
   public interface Task : EvteTo.VimAutomation.Sdk.Types.V1.Task, ExtensionData
   {
   }

   public interface CisTask : Task
   {
      object Error { get; }
   }

   public interface AdvancedOption
   {
   }

   public enum SharesLevel
   {
      Custom,
      High,
      Low,
      Normal
   }

   public enum VMSwapfilePolicy
   {
      InHostDatastore,
      WithVM
   }

   public enum VMotionPriority
   {
   }

   public enum EventCategory
   {
   }

   public enum ScriptType
   {
   }

   public enum DefaultVIServerMode
   {
      Single,
      Multiple
   }

   public enum AggregationFunction
   {
      AVG,
      MEAN,
      COUNT,
      MAX,
      MIN,
      SUM,
      UNIQUE
   }

   public enum Cardinality
   {
      SingleCardinality,
      MultipleCardinality
   }
}
