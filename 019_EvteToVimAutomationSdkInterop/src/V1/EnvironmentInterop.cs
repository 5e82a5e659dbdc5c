/*
 * Exposes folder paths looked up by enum key, and an event raised when the process exits.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public enum SpecialFolder
    {
        CommonApplicationData,
        AllUsersSettings,
        UserSettings
    };

    public interface SpecialFolders
    {
        /// <summary>
        /// Returns a path string for one of the three SpecialFolder values.
        /// </summary>
        string Get(SpecialFolder folder);
    }

    public interface EnvironmentInterop
    {
        SpecialFolders Folder { get; }

        // Subscribe to OnProcessExit to handle resource clean-up properly
        event EventHandler OnProcessExit;
    }
}
