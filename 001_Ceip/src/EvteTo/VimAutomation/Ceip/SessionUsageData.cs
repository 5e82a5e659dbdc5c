/*
 * Holds one saved session's feature counts and turns them into telemetry. Each feature yields its
 * own packages under a context built from this object's installation ID and session ID, and the
 * feature's count is set on that context first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Evteto.PhClient.Telemetry;
using EvteTo.VimAutomation.Ceip;

namespace EvteTo.VimAutomation.Ceip
{
	internal class SessionUsageData : TelemetryData
	{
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

		public string InstallationId { get; }

		public Guid SessionId { get; }

		public IDictionary<Feature, int> FeatureCounters { get; }

		/// <summary>
		/// The context argument is not used; a new context is always built from this object's own
		/// IDs.
		/// </summary>
		public IEnumerable<BaseTelemetry> GetTelemetry(TelemetryContext context = null)
		{
			TelemetryContext usageSessionContext = new TelemetryContext(this.InstallationId, this.SessionId.ToString());
			foreach (KeyValuePair<Feature, int> sessionFeatureCounterEntry in this.FeatureCounters)
			{
				// One context object is shared by all features, so UsedCount is overwritten before
				// each feature's packages are requested.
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
