/*
 * Adds no members; serves as a distinct named subtype of
 * ClusterComputeResourceValidationResultBase.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanValidationItem : ClusterComputeResourceValidationResultBase
    {
    }
}
