/*
 * Contract for objects that turn stored data into telemetry packages.
 */
using System.Collections.Generic;
using Evteto.PhClient.Telemetry;

namespace EvteTo.VimAutomation.Ceip
{
    internal interface TelemetryData
    {
        IEnumerable<BaseTelemetry> GetTelemetry(TelemetryContext context = null);
    }
}
