/*
 * Expands a wildcard string argument into the distinct sampling periods, in seconds, of the stat
 * intervals on all connected servers. Each period's invariant-culture decimal text is matched
 * against the pattern. Values are kept in server order, then interval order, and a period found on
 * several servers is listed once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Globalization;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Stat;
using EvteTo.VimAutomation.ViCore.Interop.V1.Stat;
using Iv = EvteTo.VimAutomation.ViCore.Interop.V1;
using Util = EvteTo.VimAutomation.ViCore.Util10.SettingsManager;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// This class allows wildcard support in cmdlets for stat intervals in seconds.
    /// </summary>
    public class StatIntervalSecondsTransformationAttribute : ArgumentTransformationAttribute
    {
        public override object Transform(EngineIntrinsics engineIntrinsics, Object inputData)
        {
            object result = inputData;
            if (inputData != null && inputData is string)
            {
                WildcardPattern pattern = new WildcardPattern((string)inputData);

                List<int> greaterThanMinuteValues = new List<int>();
                foreach (VIServerInterop server in ViCoreServiceFactory.ViCoreService.ClientManager.ConnectedServerList)
                {
                    foreach (StatIntervalInterop currentStatInterval in server.GetClient()
                        .RuntimeDataService
                        .GetStatsInterval(null, null))
                    {
                        // Pattern "3*" matches periods 300 and 3600 but not 86400, while a plain
                        // "300" matches only 300.
                        if (pattern.IsMatch(currentStatInterval.SamplingPeriodSecs.ToString(CultureInfo.InvariantCulture)) &&
                            !greaterThanMinuteValues.Contains(currentStatInterval.SamplingPeriodSecs))
                        {
                            greaterThanMinuteValues.Add(currentStatInterval.SamplingPeriodSecs);
                        }
                    }
                }

                // If no period matched or no server is connected, the string is returned as given
                // so the binder converts it the usual way.
                if (greaterThanMinuteValues.Count > 0)
                {
                    result = greaterThanMinuteValues.ToArray();
                }
            }
            return result;
        }
    }
}
