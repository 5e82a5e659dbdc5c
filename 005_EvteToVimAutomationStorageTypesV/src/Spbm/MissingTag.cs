/*
 * A Tag that also records whether it is missing, and its category name.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface MissingTag: Tag
    {
        bool IsTagMissing { get; }

        string CategoryName { get; }
    }
}
