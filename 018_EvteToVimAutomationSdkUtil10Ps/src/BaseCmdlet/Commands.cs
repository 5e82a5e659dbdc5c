/*
 * Declares contracts only, with no logic: a delegate that takes a VIConnection and a list of
 * objects and returns task objects, a delegate that reports an exception with a connection id, a
 * path lookup interface, and a writer that forwards PowerShell records.
 */
using System;
using System.Collections.Generic;
using System.IO;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Gets one connection and its list of objects and returns the resulting TaskInterop entries as
    /// a list.
    /// </summary>
    public delegate List<TaskInterop> DoWorkDelegate(
        VIConnection connection,
        List<VIObjectCoreInterop> clientBoundObjectList);

    public delegate void WriteNonTerminatingErrorDelegate(Exception ex, string connectionId);

    public interface IFileSystem
    {
        /// <summary>
        /// Both Try methods report through the bool whether the out PathInfo was filled.
        /// </summary>
        bool TryGetFilePathInfo(string path, out PathInfo pathInfo);

        bool TryGetDirectoryPathInfo(string path, out PathInfo pathInfo);

        PathInfo GetPathInfo(FileSystemInfo fileSystemInfo);
    }

    public interface MessageWriter
    {
        string GetInvocationDetails();
        void WriteDebug(string text);
        void WriteError(System.Management.Automation.ErrorRecord errorRecord);
        void WriteProgress(System.Management.Automation.ProgressRecord progressRecord);
        void WriteVerbose(string text);
        void WriteWarning(string text);
        void ThrowTerminatingError(System.Management.Automation.ErrorRecord errorRecord);
    }
}
