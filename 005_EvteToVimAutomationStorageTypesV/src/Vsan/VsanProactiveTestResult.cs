/*
 * Shared base for proactive test results: cluster, cause of failure, description, status and a
 * non-nullable test time.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanProactiveTestResult
    {
        Cluster Cluster
        {
            get;
        }

        string CauseOfFailure
        {
            get;
        }

        string Description
        {
            get;
        }

        string Status
        {
            get;
        }

        /// <summary>
        /// Plain DateTime, so every result carries a time.
        /// </summary>
        System.DateTime TimeOfTest
        {
            get;
        }

    }
}
