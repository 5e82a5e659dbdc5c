/*
 * Health string, resource name and description for one resource. The file service summary uses it
 * for Fsvm and Vdfsd status.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanResourceHealth
   {
      string Health { get; }
      string Resource { get; }
      string Description { get; }
   }
}
