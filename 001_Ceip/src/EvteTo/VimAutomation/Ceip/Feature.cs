/*
 * Turns a used feature into telemetry: GetTelemetry yields exactly one BaseTelemetry built from
 * the runtime type name and Id, and leaves Name out. Equality uses the runtime type plus Id, so a
 * CmdletFeature and a ComponentFeature sharing an Id stay distinct, while two features of one type
 * with the same Id count as one.
 */
using System;
using System.Collections.Generic;
using Evteto.PhClient.Telemetry;

namespace EvteTo.VimAutomation.Ceip
{
   /// <summary>
   /// A used feature, counted under its Id; two features with the same type and Id are the same.
   /// </summary>
   [Serializable]
   public class Feature : TelemetryData
   {
      public Feature(string id, string name)
      {
         Id = id;
         Name = name;
      }

      public string Id { get; }

      public string Name { get; }

      public IEnumerable<BaseTelemetry> GetTelemetry(TelemetryContext context = null)
      {
         yield return new BaseTelemetry(GetType().Name, Id, context);
      }

      public override bool Equals(object obj)
      {
         return obj is Feature other && other.GetType() == GetType() && other.Id == Id;
      }

      public override int GetHashCode()
      {
         // A null Id hashes to 0, which keeps this consistent with Equals.
         return Id?.GetHashCode() ?? 0;
      }
   }

   [Serializable]
   public class CmdletFeature : Feature
   {
      public CmdletFeature(string id, string name) : base(id, name)
      {
      }
   }

   [Serializable]
   public class ComponentFeature : Feature
   {
      public ComponentFeature(string id, string name) : base(id, name)
      {
      }
   }
}
