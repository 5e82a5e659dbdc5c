using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Evteto.PhClient.Telemetry;
using EvteTo.VimAutomation.Ceip;

namespace EvteTo.VimAutomation.Ceip
{
	// Token: 0x02000005 RID: 5
	internal class SessionUsageData : TelemetryData
	{
		// Token: 0x0600000A RID: 10 RVA: 0x0000224C File Offset: 0x0000044C
		public SessionUsageData(string installationId, Guid sessionId, IDictionary<Feature, int> featureCounters)
		{
			if (installationId == null)
			{
				throw new ArgumentNullException("installationId");
			}
			if (featureCounters == null)
			{
				throw new ArgumentNullException("featureCounters");
			}
			this.InstallationId = installationId;
			this.SessionId = sessionId;
			this.FeatureCounters = featureCounters;
		}

		// Token: 0x17000002 RID: 2
		// (get) Token: 0x0600000B RID: 11 RVA: 0x000022AD File Offset: 0x000004AD
		public string InstallationId { get; }

		// Token: 0x17000003 RID: 3
		// (get) Token: 0x0600000D RID: 13 RVA: 0x000022BE File Offset: 0x000004BE
		public Guid SessionId { get; }

		// Token: 0x17000004 RID: 4
		// (get) Token: 0x0600000F RID: 15 RVA: 0x000022CF File Offset: 0x000004CF
		public IDictionary<Feature, int> FeatureCounters { get; }

		// Token: 0x06000011 RID: 17 RVA: 0x000022E0 File Offset: 0x000004E0
		public IEnumerable<BaseTelemetry> GetTelemetry(TelemetryContext context = null)
		{
			TelemetryContext usageSessionContext = new TelemetryContext(this.InstallationId, this.SessionId.ToString());
			foreach (KeyValuePair<Feature, int> sessionFeatureCounterEntry in this.FeatureCounters)
			{
				usageSessionContext.UsedCount = sessionFeatureCounterEntry.Value;
				foreach (BaseTelemetry telemetryPackage in sessionFeatureCounterEntry.Key.GetTelemetry(usageSessionContext))
				{
					yield return telemetryPackage;
				}
			}
			yield break;
		}
	}
}
