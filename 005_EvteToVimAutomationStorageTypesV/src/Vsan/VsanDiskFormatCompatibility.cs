/*
 * Reports whether a disk format update is supported, the supported format version, and any issues
 * blocking it.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanDiskFormatCompatibility
    {
        bool IsUpdateSupported
        {
            get;
        }

        int SupportedVsanDiskFormatVersion
        {
            get;
        }

        string[] IssuesInUpdate
        {
            get;
        }

    }
}
