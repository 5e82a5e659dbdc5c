/*
 * Declares a parameterless delegate type that returns a bool.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public delegate bool DisplayObsoleteWarnings();
}
