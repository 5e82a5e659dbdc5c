// Stand-in for the maker's telemetry client: it keeps the packages it is given in memory and
// sends nothing anywhere.
using System.Collections.Generic;

namespace Evteto.PhClient.Telemetry
{
   /// <summary>
   /// The installation and session a package belongs to, and how often the feature was used.
   /// </summary>
   public class TelemetryContext
   {
      public TelemetryContext(string installationId, string sessionId)
      {
         InstallationId = installationId;
         SessionId = sessionId;
      }

      public string InstallationId { get; }

      public string SessionId { get; }

      public int UsedCount { get; set; }
   }

   /// <summary>
   /// One telemetry package; takes the context's values as they are when it is made.
   /// </summary>
   public class BaseTelemetry
   {
      public BaseTelemetry(string type, string name, TelemetryContext context)
      {
         Type = type;
         Name = name;
         InstallationId = context?.InstallationId;
         SessionId = context?.SessionId;
         UsedCount = context?.UsedCount ?? 0;
      }

      public string Type { get; }

      public string Name { get; }

      public string InstallationId { get; }

      public string SessionId { get; }

      public int UsedCount { get; }
   }

   public class TelemetryClient
   {
      private readonly List<BaseTelemetry> _sent = new List<BaseTelemetry>();

      public IReadOnlyList<BaseTelemetry> Sent
      {
         get { lock (_sent) return _sent.ToArray(); }
      }

      public void Send(IEnumerable<BaseTelemetry> packages)
      {
         lock (_sent)
         {
            _sent.AddRange(packages);
         }
      }
   }
}
