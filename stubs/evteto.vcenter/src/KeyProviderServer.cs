// Stand-in for the maker's vCenter key provider service: served by the CIS server stand-in of a host,
// it keeps the native key providers of that host and their keys in memory; each provider is also
// listed by the host's VI server stand-in, as a key provider of the type nativeProvider.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using EvteTo.Cis.Server;
using EvteTo.Vim;
using evteto.vapi.core;
using evteto.vapi.data;

namespace EvteTo.Vcenter.Server
{
   public static class KeyProviderServer
   {
      public const string ServiceId = "com.evteto.vcenter.crypto_manager.kms.providers";
      private static readonly ConcurrentDictionary<string, Dictionary<string, string>> KeyIds = new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

      /// <summary>Lets the CIS server stand-ins answer the key provider service.</summary>
      public static void Serve() => CisServer.Services[ServiceId] = Invoke;

      /// <summary>Adds a native key provider with a new key to the host; returns the key id.</summary>
      public static string AddNative(string host, string name)
      {
         Serve();
         var keys = KeyIds.GetOrAdd(host, h => new Dictionary<string, string>());
         lock (keys)
         {
            if (keys.ContainsKey(name)) throw new ArgumentException("The key provider " + name + " already exists.");
            VimService.Get(host).AddKeyProvider(name, "nativeProvider");
            return keys[name] = Guid.NewGuid().ToString();
         }
      }

      private static MethodResult Invoke(string host, string operationId, StructValue input)
      {
         var keys = KeyIds.GetOrAdd(host, h => new Dictionary<string, string>());
         var provider = Api.Text(input?.GetFieldValue("provider"));
         lock (keys)
         {
            if (!keys.ContainsKey(provider ?? string.Empty))
            {
               return MethodResult.NewErrorResult(Api.Error("not_found", "No native key provider " + provider + "."));
            }

            switch (operationId)
            {
               case "get":
                  var nativeInfo = new StructValue(ServiceId + ".native_provider_info");
                  nativeInfo.SetField("key_id", keys[provider]);
                  var info = new StructValue(ServiceId + ".info");
                  info.SetField("health", "OK");
                  info.SetField("details", new ListValue());
                  info.SetField("native_info", nativeInfo);
                  return MethodResult.NewResult(info);
               case "update":
                  keys[provider] = Api.Text(input.GetStruct("spec")?.GetStruct("native_spec")?.GetFieldValue("key_id")) ?? keys[provider];
                  return MethodResult.NewResult(null);
               default:
                  return MethodResult.NewErrorResult(Api.Error("operation_not_found", "No operation " + ServiceId + "." + operationId + "."));
            }
         }
      }
   }
}
