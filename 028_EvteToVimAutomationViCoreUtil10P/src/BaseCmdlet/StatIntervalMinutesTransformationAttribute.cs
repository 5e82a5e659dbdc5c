/*
 * Turns a wildcard string argument into the distinct sampling periods, in whole minutes, of the
 * stat intervals on every connected server whose invariant-culture text matches the pattern. Input
 * that is not a string passes through unchanged.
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
    public class StatIntervalMinutesTransformationAttribute : ArgumentTransformationAttribute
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
                        // Integer division truncates: 300 seconds gives 5, 90 gives 1, and
                        // anything under 60 gives 0. With pattern "*", intervals of 300 and 1800
                        // seconds yield [5, 30].
                        int valueInMinutes = (currentStatInterval.SamplingPeriodSecs / 60);
                        if (pattern.IsMatch(valueInMinutes.ToString(CultureInfo.InvariantCulture)) &&
                            !greaterThanMinuteValues.Contains(valueInMinutes))
                        {
                            greaterThanMinuteValues.Add(valueInMinutes);
                        }
                    }
                }

                // When nothing matches, including when no server is connected, the original string
                // is returned and normal parameter binding handles it.
                if (greaterThanMinuteValues.Count > 0)
                {
                    result = greaterThanMinuteValues.ToArray();
                }
            }
            return result;
        }
    }
}
