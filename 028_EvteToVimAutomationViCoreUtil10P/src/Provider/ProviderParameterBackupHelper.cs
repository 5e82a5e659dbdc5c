/*
 * Provider subclass of ParameterBackupHelperBase whose SaveParameters override throws an exception
 * on every call.
 */
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.Provider
{
    public class ProviderParameterBackupHelper : ParameterBackupHelperBase
    {
        public override void SaveParameters()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
