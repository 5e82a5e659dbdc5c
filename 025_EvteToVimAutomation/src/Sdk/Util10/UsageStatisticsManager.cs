/*
 * Sends anonymous usage statistics for the host application to a web service, but only while
 * reporting is enabled. The on/off switch and the instance id both live under one path in HKLM.
 * Every public call first checks IsUsageReportingEnabled, then does its own work, and swallows any
 * exception so that reporting can never fail the caller. The calls depend on each other through
 * shared static state: RegisterPowerCliInstance sets _instanceId, ReportPowerCliSessionStart then
 * needs that id to get _sessionId, and most later reports do nothing until both are set.
 */
using System;
using EvteTo.VimAutomation.Sdk.Util10.mivitia_dev_vm;
using Microsoft.Win32;
using System.Threading;

namespace EvteTo.VimAutomation.Sdk.Util10 {
   public static class UsageStatisticsManager {
      private const string StatisticsServiceUrl = "https://10.23.80.175/UsageStatisticsService.asmx";
      /// <summary>
      /// Name of the registry value that holds the instance Guid as a string, stored beside the
      /// reporting flag.
      /// </summary>
      private const string InstanceIdRegistryKey = "PowerCLIInstanceID";
      /// <summary>
      /// Name of the registry value that holds the reporting switch as the text of a bool, such as
      /// "True" or "False".
      /// </summary>
      private const string ReportUsageRegistryKey = "PowerCLIReportUsage";
      /// <summary>
      /// Set by RegisterNewInstance; the session and environment reports are skipped while this has
      /// no value.
      /// </summary>
      private static Guid? _instanceId = null;
      /// <summary>
      /// Set only by ReportPowerCliSessionStart; the cmdlet, server and component reports need both
      /// this and _instanceId.
      /// </summary>
      private static long? _sessionId = null;
      /// <summary>
      /// Walked one element at a time under HKLM to reach SOFTWARE, then the vendor key, then the
      /// product key; every registry helper here uses this same order.
      /// </summary>
      private static readonly string[] RegistryPathElements = new string[] {
         "SOFTWARE",
         "EvteTo, Inc.",
         "EvteTo vSphere PowerCLI"
      };

      private static readonly EvteTo.VimAutomation.Sdk.Util10.mivitia_dev_vm.Service1 webService = null;

      /// <summary>
      /// Tri-state cache: null means the registry has not been read yet, so the getter calls
      /// InitializeReportingEnabled only while this is null.
      /// </summary>
      private static bool? _reportingEnabled = false;

      public static void RequestStopReporting() {
         // No-op until we are sure that this is really necessary.
      }
      /// <summary>
      /// Only writes the registry value; the cached _reportingEnabled is not touched, so
      /// IsUsageReportingEnabled in this process keeps its earlier answer.
      /// </summary>
      public static void EnableUsageReporting() {
         try {
            ChangeUsageReportingEnabled(true);
         } catch (Exception) {
            // If we can't enable the reporting, we do nothing.
            // Note that we set it to true but don't re-initialize the service in the current session.
         }
      }

      public static void DisableUsageReporting() {
         try {
            ChangeUsageReportingEnabled(false);
         } catch (Exception) {
            // If we can't disable the reporting, we do nothing.
         }
      }

      public static bool IsUsageReportingEnabled {
         get {
            // Now lazily initialize webservice and webservice-related values.
            try {
               // A missing registry path leaves the field null, so the read is tried again on the
               // next access.
               if (!_reportingEnabled.HasValue) {
                  InitializeReportingEnabled();
               }
            } catch (Exception) {
               // If we can't determine whether reporting is enabled, we err on the side of not reporting.
            }
            // Null, for example after a registry read that threw, counts as disabled.
            return _reportingEnabled ?? false;
         }
      }

      public static void RegisterPowerCliInstance() {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // Asks the service for a new id only once per process; after that, the cached
            // _instanceId is reused.
            if (!_instanceId.HasValue) {
               RegisterNewInstance();
            }
         } catch (Exception) {
            // If we can't register the instance, we do nothing.
         }
      }

      public static void ReportPowerCliSessionStart(Int32 userHash, String processName, DateTime startTime) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            if (_instanceId.HasValue) {
               // The returned session id is what makes the later cmdlet, server and component
               // reports possible.
               _sessionId = webService.ReportStartPowerCLISession(_instanceId.Value, userHash, processName, startTime);
            }
         } catch (Exception) {
            // If we can't report the start of the session, we do nothing.
         }
      }

      // Note that we assume that this reporting comes after ReportPowerCLISessionStart
      // and therefore we do not check whether _instanceId.HasValue.
      public static void ReportPowerCliEnvironment(String powerCliVersion,
                                                   String operatingSystem,
                                                   String powershellVersion,
                                                   String clrVersion,
                                                   Int32 processorCount,
                                                   Int32 processorSpeedMhz,
                                                   String processorFamily,
                                                   Int32 totalPhysicalMemoryMb) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // Reports are dropped without notice when no instance has been registered yet.
            if (_instanceId.HasValue) {
               webService.ReportPowerCLIEnvironment(_instanceId.Value, powerCliVersion, operatingSystem, powershellVersion, clrVersion, processorCount, processorSpeedMhz, processorFamily, totalPhysicalMemoryMb);
            }
         } catch (Exception) {
            // If we can't report the environment, we do nothing.
         }
      }
      public static void ReportPowerCliSessionEnd(DateTime endTime) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // With no started session there is nothing to close, so the call does nothing.
            if (_instanceId.HasValue && _sessionId.HasValue) {
               webService.ReportEndPowerCLISession(_instanceId.Value, _sessionId.Value, endTime);
            }
         } catch (Exception) {
            // If we can't report the end of the session, we do nothing.
         }
      }

      public static void ReportCmdletExecution(String cmdletName,
                                               Int32? pipelinePosition,
                                               Int32? pipelineLength,
                                               Int32? scriptLineNumber,
                                               Int32? objectsProcessed,
                                               Int32? objectsProduced,
                                               Int32? terminatingErrorsProduced,
                                               String terminatingErrorIDs,
                                               Int32? nonTerminatingErrorsProduced,
                                               String nonTerminatingErrorIDs,
                                               Int32? warningsProduced,
                                               Int32? processRecordCalls,
                                               DateTime endTime,
                                               DateTime? startTime,
                                               Double? averageProcessRecordTimeSeconds,
                                               Double? totalProcessRecordTimeSeconds,
                                               Double? totalTimeSeconds,
                                               String[] parametersUsedNames,
                                               Boolean?[] parametersUsedFromPipeline,
                                               Boolean?[] parametersUsedByName,
                                               Boolean?[] parametersUsedFromProvider,
                                               System.TimeSpan powerCliTotalProcessorTime,
                                               Int64 powerCliWorkingSetBytes) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            if (_instanceId.HasValue && _sessionId.HasValue) {
               // Only the session id goes to the service, yet an instance id is still needed;
               // processor time goes as seconds, so a TimeSpan of 1 minute 30 seconds is sent as
               // 90.0.
               webService.ReportCmdletExecution(_sessionId.Value,
                                                cmdletName,
                                                pipelinePosition,
                                                pipelineLength,
                                                scriptLineNumber,
                                                objectsProcessed,
                                                objectsProduced,
                                                terminatingErrorsProduced,
                                                terminatingErrorIDs,
                                                nonTerminatingErrorsProduced,
                                                nonTerminatingErrorIDs,
                                                warningsProduced,
                                                processRecordCalls,
                                                endTime,
                                                startTime,
                                                averageProcessRecordTimeSeconds,
                                                totalProcessRecordTimeSeconds,
                                                totalTimeSeconds,
                                                parametersUsedNames,
                                                parametersUsedFromPipeline,
                                                parametersUsedByName,
                                                parametersUsedFromProvider,
                                                powerCliTotalProcessorTime.TotalSeconds,
                                                powerCliWorkingSetBytes
                  );
            }
         } catch (Exception) {
            // If we can't report the cmdlet execution, we do nothing.
         }
      }

      // serverNameHash and userNameHash are optional.
      public static void ReportServerConnection(Int32? serverNameHash, Int32? userNameHash, String version, Int32 build, String productLine) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // The optional hashes are passed on as they are, null included.
            if (_instanceId.HasValue && _sessionId.HasValue) {
               webService.ReportServerConnection(_sessionId.Value,
                                                 serverNameHash,
                                                 userNameHash,
                                                 version,
                                                 build,
                                                 productLine
                  );
            }
         } catch (Exception) {
            // If we can't report the server connection, we do nothing.
         }
      }

      public static void ReportComponentLoaded(String componentId) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // Sends only the instance id, but still waits until a session has started.
            if (_instanceId.HasValue && _sessionId.HasValue) {
               webService.ReportComponentLoaded(_instanceId.Value, componentId);
            }
         } catch (Exception) {
            // If we can't report the loaded component, we do nothing.
         }
      }

      public static void QueueUsageReportingTask(WaitCallback taskCallback) {
         // Uses a null state object, so the callback gets null as its parameter.
         QueueUsageReportingTask(taskCallback, null);
      }

      public static void QueueUsageReportingTask(WaitCallback taskCallback, Object parameter) {
         if (!IsUsageReportingEnabled) {
            return;
         }
         try {
            // The callback runs later on a thread-pool thread, so the order of queued tasks is not
            // guaranteed and any exception it throws is not caught here.
            ThreadPool.QueueUserWorkItem(taskCallback, parameter);
         } catch (Exception) {
            // Do nothing.
         }
      }
      /// <summary>
      /// Throws to its caller if a key cannot be created or written; both public wrappers catch
      /// this.
      /// </summary>
      private static void ChangeUsageReportingEnabled(bool enabled) {
         // Only admins have the rights to write to HKLM, which means that
         // by definition if we manage to write this registry key,
         // we have the right to enable usage reporting.
         // The idea is to allow standard users to manage their own
         // connection settings with PowerCLI-specific cmdlets.
         RegistryKey reg = Registry.LocalMachine;
         // CreateSubKey opens each key or creates it when missing, so after the loop reg points at
         // the product key even on a fresh machine.
         foreach (String RegistryPathElement in RegistryPathElements) {
            reg = reg.CreateSubKey(RegistryPathElement);
         }
         // bool.ToString writes "True" or "False", which Boolean.TryParse in
         // InitializeReportingEnabled reads back, ignoring case.
         reg.SetValue(ReportUsageRegistryKey,
                      enabled.ToString(),
                      RegistryValueKind.String
            );
      }

      private static void InitializeReportingEnabled() {
         RegistryKey key = Registry.LocalMachine;
         // OpenSubKey returns null for a missing key; once reg is null the remaining elements are
         // skipped, so a missing path leaves the key null.
         foreach (String RegistryPathElement in RegistryPathElements) {
            if (key != null) {
               key = key.OpenSubKey(RegistryPathElement);
            }
         }
         if (key != null) {
            // GetValue returns null when the value is absent; TryParse then fails, and the flag
            // becomes false.
            String subkeyValue = (String)key.GetValue(ReportUsageRegistryKey);
            Boolean isEnabled;
            // For example, "true" or "False" parse, while "1" or "yes" do not and fall through to
            // false.
            if (Boolean.TryParse(subkeyValue, out isEnabled)) {
               _reportingEnabled = isEnabled;
               return;
            }
            // Reached only when the key exists but holds no parseable value; when the key path is
            // missing, the field is left unchanged.
            _reportingEnabled = false;
         }
      }

      private static void RegisterNewInstance() {
         // Any service exception leaves _instanceId null and skips the save;
         // RegisterPowerCliInstance catches it.
         _instanceId = webService.GetNewPowerCLIInstanceID();
         SaveInstanceId();
      }

      private static void SaveInstanceId() {
         // Guards against writing an empty value if this is called before an id has been assigned.
         if (!_instanceId.HasValue) {
            throw new InvalidOperationException("_instanceId is invalid: " + _instanceId);
         }
         RegistryKey reg = Registry.LocalMachine;
         foreach (String RegistryPathElement in RegistryPathElements) {
            reg = reg.CreateSubKey(RegistryPathElement);
         }
         // Guid.ToString gives the hyphenated 36-character form, which new Guid(string) in
         // GetInstanceId accepts.
         reg.SetValue(InstanceIdRegistryKey,
                       _instanceId.ToString(),
                       RegistryValueKind.String
            );
      }

      /// <summary>
      /// Reads the stored id back without caching it and returns null when the path, the value or
      /// its format is missing or invalid.
      /// </summary>
      private static Guid? GetInstanceId() {
         Guid? instanceId = null;
         RegistryKey key = Registry.LocalMachine;
         foreach (String RegistryPathElement in RegistryPathElements) {
            if (key != null) {
               key = key.OpenSubKey(RegistryPathElement);
            }
         }
         if (key != null) {
            String subkeyValue = (String)key.GetValue(InstanceIdRegistryKey);
            if (subkeyValue != null) {
               try {
                  // The Guid constructor throws on a malformed string; the empty catch turns that
                  // into a null result.
                  instanceId = new Guid(subkeyValue);
               } catch {
               }
            }
         }
         return instanceId;
      }
      /// <summary>
      /// Pairs a ReportingTaskCallback with the single argument it should receive; both are set
      /// once in the constructor and are read-only after that.
      /// </summary>
      private class ReportingTask {
         private readonly ReportingTaskCallback _callback;
         private readonly Object _parameter;

         public ReportingTask(ReportingTaskCallback callback,
                              Object parameter) {
            _callback = callback;
            _parameter = parameter;
         }

         public ReportingTaskCallback Callback {
            [System.Diagnostics.DebuggerStepThrough]
            get {
               return _callback;
            }
         }

         public Object Parameter {
            [System.Diagnostics.DebuggerStepThrough]
            get {
               return _parameter;
            }
         }
      }

      /// <summary>
      /// Same shape as WaitCallback: one object parameter and no result.
      /// </summary>
      public delegate void ReportingTaskCallback(Object parameter);
   }
}
