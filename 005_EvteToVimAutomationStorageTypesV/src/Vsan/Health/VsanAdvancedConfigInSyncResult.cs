/*
 * Reports whether one advanced setting matches across hosts, with the per-host results behind that
 * verdict.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
    public interface VsanAdvancedConfigInSyncResult
    {
        string ConfigName
        {
            get;
        }

        VsanHostAdvancedConfigResult[] HostResult
        {
            get;
        }

        bool IsInSync
        {
            get;
        }

    }
}
