/*
 * Adds a string Key to DrsRecommendation, unlike the integer Key on CustomAttributeInterop.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Cluster
{
    public interface DrsRecommendationInterop : VIObjectCoreInterop, DrsRecommendation
    {
        #region Public Properties

        string Key { get; }

        #endregion
    }
}
