/*
 * Declares diagnostics recording: a session flag, info messages, logical operation scopes, method
 * enter and exit traces with named parameter values, and exceptions. It also collects error
 * reports, which start with a destination directory, a server log flag and a depth limit and
 * finish by returning a file.
 */
using System;
using System.IO;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics
{
    public interface DiagnosticService
    {
        bool IsDiagnosticSession { get; set; }

        bool IsWritingInfo { get; }

        DirectoryInfo DataDirectory { get; }

        bool ShouldCollectServerLogs { get; }

        IObjectFormatter ObjectFormatter { get; }

        event EventHandler ErrorReportStarting;
        event EventHandler ErrorReportStopping;

        void WriteInfo(string message, params object[] data);

        void StartLogicalOperation(string operationName);
        void StopLogicalOperation();

        /// <summary>
        /// ParameterInfo here is this library's name and value pair, not
        /// System.Reflection.ParameterInfo.
        /// </summary>
        void Enter(object instance = null, params ParameterInfo[] parameters);
        void Exit(object instance = null, object result = null);

        void Exception(object instance, Exception exception);

        void StartErrorReport(DirectoryInfo dataDestination, bool collectServerLogs, int maxDataDepth);
        FileInfo FinishErrorReport();
    }
}
