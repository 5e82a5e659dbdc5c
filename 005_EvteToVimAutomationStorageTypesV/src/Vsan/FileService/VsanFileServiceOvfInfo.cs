/*
 * Read-only facts about a file service OVF: a version string and a nullable update time.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
    public interface VsanFileServiceOvfInfo
    {
        System.Nullable<System.DateTime> UpdateTime
        {
            get;
        }

        string Version
        {
            get;
        }

    }
}
