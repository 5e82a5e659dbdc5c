namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.CisEndpoint
{
    /// <summary>
    /// Carries the result of session creation or retrieval into the connection service state.
    /// </summary>
    public class SessionInfo
    {
        /// <summary>
		/// User
		/// </summary>
		public string User { get; set; }

        /// <summary>
        /// Session secret
        /// </summary>
        public char[] SessionSecret { get; set; }
    }
}
