/*
 * Describes one element by type and name, and whether it is optional.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   public interface ElementInfo
   {
      string Type { get; }
      string Name { get; }
      bool Optional { get; }
   }
}
