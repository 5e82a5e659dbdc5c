/*
 * Base for helpers that capture a cmdlet's parameters: subclasses fill the shared dictionary in
 * SaveParameters, and callers read it through AllSavedParameters.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public abstract class ParameterBackupHelperBase
   {
      protected readonly CmdletParametersDictionary _allParameters =
      new CmdletParametersDictionary();
      public CmdletParametersDictionary AllSavedParameters
      {
         get { return _allParameters; }
      }

      public abstract void SaveParameters();
   }
}
