/*
 * Tells a data component from a witness; Unknown is 2.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum VsanComponentType
    {
      Component,
      Witness,
      Unknown,
    }
}
