namespace EvteTo.Mirage.Types
{
	/// <summary>
	/// Values are written as plain integers, so existing numbers must not change.
	/// </summary>
	public enum AssignmentStatus
	{
		/// The assignment is still in progress.
		Downloading = 0, 

		/// The assignment was successfully completed.
        Completed = 1,

		/// The assignment failed.
		Failed = 2, 
	}
}
