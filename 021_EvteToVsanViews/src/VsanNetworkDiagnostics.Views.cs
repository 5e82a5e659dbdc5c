/*
 * One diagnostic event for a host with an event type id, severity, creation time and key-value
 * arguments; CreatedTime cannot be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanNetworkDiagnostics : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public string EventTypeId { get; set; }
      public string Severity { get; set; }
      public System.DateTime CreatedTime { get; set; }
      public KeyAnyValue[] Arguments { get; set; }
   }
}
