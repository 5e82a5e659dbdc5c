/*
 * Declares access to host runtime data. This covers log listing and retrieval, log and diagnostic
 * bundles, performance statistics and stat intervals, esxtop counters and topology, and metric and
 * event-type lookups.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Stat;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.EsxTop;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface RuntimeDataService
    {
        LogDescriptorInterop[] GetAvailableLogList(VMHostInterop[] hostList);

        /// <summary>
        /// The start line and the line count each come with a bool Specified flag, so a zero value
        /// can be told apart from an omitted one.
        /// </summary>
        LogInterop[] GetLog(string[] logKey, VMHostInterop host, int startLineNum, bool startLineNumSpecified, int numLines, bool numLinesSpecified, VIServerInterop server);

        EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop GetLogBundle(VMHostInterop[] hostList, bool includeDefaultLogs, TaskCompletedCallback callback, bool isRequestedAsync);

        List<DiagnosticBundleInterop> CreateDiagnosticBundle(object taskResult, VMHostInterop[] hostList, string destinationPath);

        /// <summary>
        /// Alongside five bool flags, the start and finish times, the sample limit and the interval
        /// are nullable, so each can be left unset.
        /// </summary>
        SampleInterop[] GetStat(VIObject entity, bool common, bool memory, bool network, bool disk, bool cpu, string[] stats, DateTime? start, DateTime? finish, int? maxSamples, int? intervalMins, string[] instance);

        List<StatIntervalInterop> GetStatsInterval(string[] name, int[] samplingPeriodSecs);

        StatIntervalInterop NewStatsInterval(string name, int samplingPeriodSecs, int storageTimeSecs);

        /// <summary>
        /// Both numeric settings are nullable, so a call can supply one without the other.
        /// </summary>
        StatIntervalInterop SetStatsInterval(StatIntervalInterop interval, int? samplingPeriodSecs, int? storageTimeSecs);

        void RemoveStatsInterval(StatIntervalInterop interval);

        List<string> GetStatType(VIObjectInterop _entity, string[] name, DateTime? start, DateTime? finish, int[] intervalIds, bool realtime);

        Counter[] GetEsxTopCounter(string[] counterList);

        /// <summary>
        /// Returns, per string key, a list of string-to-object dictionaries, the same shape
        /// GetEsxTopCounterValue returns.
        /// </summary>
        Dictionary<string, List<Dictionary<string, object>>> GetEsxTopTopologyInfo(string[] topologyList);

        Dictionary<string, List<Dictionary<string, object>>> GetEsxTopCounterValue(string[] counterList);

        TopologyInfo CreateTopologyInfo(string topologyName);

        CounterValue CreateCounterValue(string counterName);

        DynamicData CreateDynamicDataObject();

        IEnumerable<MetricInterop> GetMetrics(string[] names, string[] metricGroups, string connectionId);

        IEnumerable<EventTypeInterop> GetEventTypes(EventCategory? category, string connectionId);
    }
}
