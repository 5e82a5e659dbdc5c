using System;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.IO;
using System.IO.Compression;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Util10;
using ParameterInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics.ParameterInfo;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Diagnostics
{
   /// <summary>
   /// Service for writing diagnostic information in PowerCLI.
   /// </summary>
   internal class DiagnosticServiceImpl : DiagnosticService
   {
      /// <summary>
      /// The formatter is created up front because WriteInfo can format data before any error
      /// report is started.
      /// </summary>
      internal DiagnosticServiceImpl()
      {
         ObjectFormatter = new JsonFormatter();
      }

      /// <summary>
      /// Gets or sets whether the current session is a diagnostic session.
      /// Can be set only once.
      /// </summary>
      public bool IsDiagnosticSession
      {
         get { return _isDiagnosticSession; }
         set
         {
            // A second assignment throws even when it sets the same value.
            if (_isDiagnosticSessionSet)
            {
               throw new InvalidOperationException("IsDiagnosticSession should be set only once by the SDK module.");
            }
            _isDiagnosticSession = value;
            _isDiagnosticSessionSet = true;
         }
      }

      public bool IsWritingInfo { get; private set; }

      public bool LoggingEnabled
      {
         get
         {
            // Logging runs while a report is being written, and also during a diagnostic session,
            // where entries are held back until writing starts.
            return IsWritingInfo || IsDiagnosticSession;
         }
      }
      /// <summary>
      /// Gets the destination directory in which the log files should be saved.
      /// </summary>
      public DirectoryInfo DataDirectory { get; private set; }


      /// <summary>
      /// Gets whether the server side logs should be collected in the error report.
      /// </summary>
      public bool ShouldCollectServerLogs { get; private set; }

      /// <summary>
      /// Gets the object used for formatting objects in the error report.
      /// </summary>
      public IObjectFormatter ObjectFormatter { get; }

      /// <summary>
      /// Event which is fired when error report generation is starting.
      /// </summary>
      public event EventHandler ErrorReportStarting;

      /// <summary>
      /// Event which is fired when error report generation is about to stop.
      /// </summary>
      public event EventHandler ErrorReportStopping;

      /// <summary>
      /// Starts error report file generation.
      /// </summary>
      /// <param name="dataDestination">The path to the directory in which the error report files will be generated.</param>
      /// <param name="collectServerLogs">Should the server side logs be collected for the error report.</param>
      /// <param name="maxDataDepth">The maximum value for the data depth which should be considered when formatting logged objects.</param>
      public void StartErrorReport(DirectoryInfo dataDestination, bool collectServerLogs, int maxDataDepth)
      {
         // The parameters are checked before any state changes, so an invalid call leaves the
         // service as it was.
         CheckStartErrorReportParams(dataDestination, maxDataDepth);

         ShouldCollectServerLogs = collectServerLogs;
         _maxDataObjectTraverseDepth = maxDataDepth;
         // The backing field is set directly, which skips the set-once check of
         // IsDiagnosticSession.
         _isDiagnosticSessionBeforeReport = _isDiagnosticSession;
         _isDiagnosticSession = true;

         // A setup failure is only logged; the report still counts as started.
         try
         {
            SetupDataCollection();
            StartLogicalOperation("Generating-ErrorReport");
         }
         catch(Exception e)
         {
            WriteInfo("Exception when starting error report generation", e);
         }

         // Entries queued before this point are written with the next WriteInfo call once this is
         // true.
         IsWritingInfo = true;

         try
         {
            if (ErrorReportStarting != null)
            {
               ErrorReportStarting(this, EventArgs.Empty);
            }
         }
         catch (Exception e)
         {
            // Handlers throw exception? This might hide a problem with the handler (e.g. change in publicAPI)
            WriteInfo("Some of the " + (nameof(ErrorReportStarting)) + " event handlers threw an exception.", e);
         }
      }


      /// <summary>
      /// This throws if a report is already running, if the directory is null or missing, or if
      /// maxDataDepth is negative; a depth of zero is accepted.
      /// </summary>
      private void CheckStartErrorReportParams(DirectoryInfo dataDestination, int maxDataDepth)
      {
         if (IsWritingInfo)
         {
            throw new InvalidOperationException("Diagnostic data collection is already started.");
         }

         // DataDirectory is assigned before the existence check, so a missing directory is still
         // recorded.
         DataDirectory = dataDestination ?? throw new ArgumentNullException(nameof(dataDestination));

         if (!DataDirectory.Exists)
         {
            throw new DirectoryNotFoundException(string.Format("Directory {0} does not exist.", DataDirectory.FullName));
         }

         if (maxDataDepth < 0)
         {
            throw new ArgumentOutOfRangeException(nameof(maxDataDepth));
         }
      }


      /// <summary>
      /// Sets up the trace listener, trace source and diagnostic listeners which write
      /// the collected data to the main log file in the data directory.
      /// </summary>
      private void SetupDataCollection()
      {
         // The trace listener writes to the main log name with its extension changed to txt,
         // inside the data directory.
         _powerCliTraceListener = new DefaultTraceListener {
            LogFileName = Path.Combine(DataDirectory.FullName, Path.ChangeExtension(MainLogFileName, "txt"))
         };
         _powerCliTraceListener.TraceOutputOptions = (TraceOptions.DateTime | TraceOptions.ThreadId);

         _powerCliDiagnosticListener = new System.Diagnostics.DiagnosticListener("PowerCLI.DiagnosticListener");
         _diagnosticListenersObserver = new DiagnosticListenersObserver(this);
         // The observer is subscribed to every DiagnosticListener in the process, including ones
         // created later, and forwards their events to WriteInfo.
         _allListenersSubscription = System.Diagnostics.DiagnosticListener.AllListeners.Subscribe(_diagnosticListenersObserver);

         // The trace source starts with an empty listener list, so its output goes only to the
         // report log file.
         _powerCliTraceSource = new TraceSource("PowerCLI", SourceLevels.All);
         _powerCliTraceSource.Listeners.Clear();
         _powerCliTraceSource.Listeners.Add(_powerCliTraceListener);

         // Messages written through the global Trace class also go into the report log.
         Trace.Listeners.Add(_powerCliTraceListener);
         CaptureNetworkTracing();
      }


      /// <summary>
      /// Attach trace listeners which allow collection of network messages exchanged by PowerCLI
      /// </summary>
      private void CaptureNetworkTracing()
      {
         _powerCliEventListener = new PowerCLIEventListener();
      }

      /// <summary>
      /// Finishes error report file generation.
      /// </summary>
      /// <returns>Returns the zip file holding the error report files.</returns>
      public FileInfo FinishErrorReport()
      {
         // The order below matters: events, then the logical operation, then the listeners, then
         // the zip, so that everything is flushed before it is packed.
         if (!IsWritingInfo)
         {
            throw new InvalidOperationException("Diagnostic data collection is not started yet.");
         }

         try
         {
            if (ErrorReportStopping != null)
            {
               ErrorReportStopping(this, EventArgs.Empty);
            }
         }
         catch (Exception e)
         {
            // Handlers throw exception? This might hide a problem with the handler (e.g. change in publicAPI)
            WriteInfo("Some of the " + (nameof(ErrorReportStopping)) + " event handlers threw an exception.", e);
         }

         // IsWritingInfo is cleared before the listeners are stopped, so later WriteInfo calls do
         // not write to disposed objects.
         IsWritingInfo = false;
         _isDiagnosticSession = _isDiagnosticSessionBeforeReport;
         StopLogicalOperation();

         StopDataCollection();

         // The zip file goes next to the data directory and takes its name; for example, a folder
         // named Report gives Report.zip in the parent folder.
         var zipFilePath = Path.Combine(DataDirectory.Parent.FullName, DataDirectory.Name + ".zip");
         ZipFile.CreateFromDirectory(DataDirectory.FullName, zipFilePath, CompressionLevel.Optimal, true);
         // The data directory is deleted after zipping, so only the zip file remains.
         DataDirectory.Delete(true);
         DataDirectory = null;

         return new FileInfo(zipFilePath);
      }


      /// <summary>
      /// Cleanup errors are swallowed so that the zip file can still be built from whatever was
      /// written.
      /// </summary>
      private void StopDataCollection()
      {
         try
         {
            if (_powerCliEventListener != null)
            {
               _powerCliEventListener.Dispose();
               _powerCliEventListener = null;
            }

            if (_allListenersSubscription != null)
            {
               _allListenersSubscription.Dispose();
               _allListenersSubscription = null;
            }

            if (_diagnosticListenersObserver != null)
            {
               _diagnosticListenersObserver.Dispose();
               _diagnosticListenersObserver = null;
            }

            if (_powerCliDiagnosticListener != null)
            {
               _powerCliDiagnosticListener.Dispose();
               _powerCliDiagnosticListener = null;
            }

            // Buffered trace output is flushed before the file listener is closed.
            Trace.Flush();

            if (_powerCliTraceListener != null)
            {
               if (Trace.Listeners.Contains(_powerCliTraceListener))
               {
                  Trace.Listeners.Remove(_powerCliTraceListener);
               }
               _powerCliTraceListener.Flush();
               _powerCliTraceListener.Close();
               _powerCliTraceListener = null;
            }
         }
         catch
         {
         }
      }

      internal void WriteEvent(EventWrittenEventArgs eventData)
      {
         this.WriteInfo(eventData.Message, eventData);
      }

      public void WriteInfo(string message, params object[] data)
      {
         if (!LoggingEnabled)
         {
            return;
         }

         // A null message is logged as an empty string.
         var logMsg = message ?? "";

         if (CommonUtil.HasValue(data))
         {
            var formattedData = FormatDataForLog(data);
            if (!string.IsNullOrEmpty(formattedData))
            {
               logMsg += " \r\nData:\r\n\t" + formattedData;
            }
         }

         // A nested call on the same thread, for example from a handler or formatter while
         // logging, is queued instead of being written at once.
         if (Monitor.IsEntered(_logWritingLock))
         {
            _logEntriesToWrite.Add(logMsg);
            return;
         }

         // This lock keeps entries in order when several threads write at the same time.
         lock (_logWritingLock)
         {
            if (IsWritingInfo)
            {
               // First write all entries saved for later
               for (int i = 0; i < _logEntriesToWrite.Count; i++)
               {
                  _powerCliTraceSource.TraceInformation(_logEntriesToWrite[i]);
               }

               _logEntriesToWrite.Clear();

               // Write (GenericData)Exception as Error with current correlationId.
               if (data != null && data.Length == 1 && data[0] is Exception)
               {
                  _powerCliTraceSource.TraceEvent(TraceEventType.Error, 1, logMsg);
               }
               else
               {
                  _powerCliTraceSource.TraceInformation(logMsg);
               }

               _powerCliTraceSource.Flush();
            }
            else if (IsDiagnosticSession) // save message for later writing to report file
            {
               _logEntriesToWrite.Add(logMsg);
            }
         }
      }

      /// <summary>
      /// Each fallback is simpler than the one before it: the data, then a wrapped exception, then
      /// a plain string, and finally a fixed text. Logging never throws from here.
      /// </summary>
      private string FormatDataForLog(object[] data)
      {
         try
         {
            try
            {
               return ObjectFormatter.Format(data, _maxDataObjectTraverseDepth);
            }
            catch (Exception e)
            {
               var error = new ApplicationException("Exception occurred while formatting the data object(s) for log.", e);
               try
               {
                  return ObjectFormatter.Format(new[] { error }, _maxDataObjectTraverseDepth);
               }
               catch (Exception e2)
               {
                  return ObjectFormatter.Format(new[] { "Exception occurred while formatting the data object(s) for log. " + e2.Message }, _maxDataObjectTraverseDepth);
               }
            }
         }
         catch
         {
            // Sorry, but we've failed at all attempts to log the information, can't do anything about that.
            return "Exception occurred while formatting the data object(s) for log.";
         }
      }

      public void StartLogicalOperation(string operationName)
      {
         // Unlike activity which is changed by ETW logging (see SetActivityId in EventSource.cs), the logical
         // operation works within the two methods provided by DiagnosticServiceImpl and is added to collected traces.
         var activityId = Guid.NewGuid();
         // The ActivityId and the operation name share the same GUID, so traces can be matched to
         // the operation.
         Trace.CorrelationManager.ActivityId = activityId;
         Trace.CorrelationManager.StartLogicalOperation($"{operationName}-{activityId:B}");
      }

      public void StopLogicalOperation()
      {
         // There were cases when this method throws.
         // For example, if trace source was changed in the middle of operation by Monitoring cmdlet
         try
         {
            // When the logical-operation stack is empty, this can throw; the exception is
            // swallowed.
            Trace.CorrelationManager.StopLogicalOperation();
         }
         catch
         {
         }
      }

      public void Enter(object instance = null, params ParameterInfo[] parameters)
      {
         if (!LoggingEnabled)
         {
            return;
         }

         // Frame 1 is the caller of Enter, so its type and method name are the ones logged.
         GetInvocationDetails(instance, new StackFrame(1, false), out var type, out var hash, out var method);
         var msg = "Entering " + type + "#" + hash + "::" + method;
         WriteInfo(msg, parameters);
      }

      public void Exit(object instance = null, object result = null)
      {
         if (!LoggingEnabled)
         {
            return;
         }

         GetInvocationDetails(instance, new StackFrame(1, false), out var type, out var hash, out var method);
         var msg = "Exiting " + type + "#" + hash + "::" + method;
         WriteInfo(msg, result);
      }

      public void Exception(object instance, Exception exception)
      {
         if (!LoggingEnabled)
         {
            return;
         }

         GetInvocationDetails(instance, new StackFrame(1, false), out var type, out var hash, out var method);
         var msg = "Exception at " + type + "#" + hash + "::" + method;

         WriteInfo(msg, exception);
      }

      private static void GetInvocationDetails(object instance, StackFrame frame, out string type, out string hash, out string method)
      {
         type = frame.GetMethod().DeclaringType?.Name ?? "global";
         // The hash code tells instances of the same type apart in the log; static calls show as
         // "static".
         hash = instance != null ? $"{instance.GetHashCode()}" : "static";
         method = frame.GetMethod().Name;
      }

      /// <summary>
      /// One KeyValuePairsObserver is subscribed to each DiagnosticListener announced; the
      /// subscriptions are released on dispose.
      /// </summary>
      private class DiagnosticListenersObserver : IObserver<System.Diagnostics.DiagnosticListener>, IDisposable
      {
         public DiagnosticListenersObserver(DiagnosticServiceImpl diagnosticService)
         {
            _diagnosticService = diagnosticService;
         }

         public void OnNext(System.Diagnostics.DiagnosticListener listener)
         {
            // The "Subscribed to DiagnosticListener" message is written after the subscription, so
            // it can also reach the new listener's observers.
            _subscriptions.Add(listener.Subscribe(new KeyValuePairsObserver(_diagnosticService)));
            _diagnosticService.WriteInfo("Subscribed to DiagnosticListener: ", listener);
         }

         public void OnError(Exception error)
         {
            _diagnosticService.WriteInfo("DiagnosticListener error", error);
         }

         public void OnCompleted()
         {
            Dispose();
         }

         public void Dispose()
         {
            _subscriptions.ForEach(subscription =>
            {
               subscription.Dispose();
            });
         }

         private readonly DiagnosticServiceImpl _diagnosticService;
         private readonly List<IDisposable> _subscriptions = new List<IDisposable>();
      }

      private class KeyValuePairsObserver : IObserver<KeyValuePair<string, object>>
      {
         public KeyValuePairsObserver(DiagnosticServiceImpl diagnosticService)
         {
            _diagnosticService = diagnosticService;
         }

         public void OnNext(KeyValuePair<string, object> value)
         {
            _diagnosticService.WriteInfo(value.Key, value.Value);
         }

         public void OnError(Exception error)
         {
            _diagnosticService.WriteInfo("DiagnosticListener error", error);
         }

         public void OnCompleted()
         {
         }

         private readonly DiagnosticServiceImpl _diagnosticService;
      }

      private const string MainLogFileName = "PowerCLI-Main-Log.svclog";

      private bool _isDiagnosticSession;
      private bool _isDiagnosticSessionSet = false;
      private bool _isDiagnosticSessionBeforeReport;

      private int _maxDataObjectTraverseDepth;

      private readonly string[] _networkTraceSources =
         {"Http", "HttpListener", "RequestCache", "Sockets", "Web", "WebSockets"};

      private readonly object _logWritingLock = new object();

      // Holds the log entries which could not be written yet.
      // They are written to the main log before the next entry once writing is started.
      private readonly List<string> _logEntriesToWrite = new List<string>();

      private TraceSource _powerCliTraceSource;
      private TraceListener _powerCliTraceListener;

      private PowerCLIEventListener _powerCliEventListener;

      private System.Diagnostics.DiagnosticListener _powerCliDiagnosticListener;
      private DiagnosticListenersObserver _diagnosticListenersObserver;
      private IDisposable _allListenersSubscription;
   }
}
