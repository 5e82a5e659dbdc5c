using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Evteto.PhClient.Telemetry;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Ceip
{
   /// <summary>
   /// Counts feature use while CEIP runs, and hands the usage left by ended sessions to the
   /// telemetry client.
   /// </summary>
   public static class CeipManager
   {
      private static readonly object s_lock = new object();
      private static Lazy<UsageDataManager> s_usageDataManager;

      public static TelemetryClient TelemetryClient { get; } = new TelemetryClient();

      /// <summary>
      /// Stable for one user on one machine.
      /// </summary>
      public static string PowerCLIInstanceId { get; } = new Guid(SHA256.HashData(
         Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName)).Take(16).ToArray()).ToString();

      public static void StartCeip()
      {
         lock (s_lock)
         {
            if (s_usageDataManager != null)
            {
               return;
            }

            // Made on first use: the core service may still be under construction here.
            s_usageDataManager = new Lazy<UsageDataManager>(() => new UsageDataManager());
         }

         Task.Run(() =>
         {
            try
            {
               TelemetryClient.Send(s_usageDataManager.Value.LoadUsageData().ToList().SelectMany(session => session.GetTelemetry()));
            }
            catch (Exception e)
            {
               CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Exception occurred while executing the CEIP workflow.", e);
            }
         });
      }

      public static void ReportFeatureUse(Feature feature)
      {
         s_usageDataManager?.Value.ReportFeatureUse(feature);
      }
   }
}
