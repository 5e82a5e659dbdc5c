/*
 * Three download states; Downloading is zero, so it is the default value.
 */
namespace EvteTo.Mirage.Types
{
	public enum MigrationStatus
	{
		Downloading = 0, 
		DownloadComplete = 1, 
		DownloadCancelled = 2,	
	}
}
