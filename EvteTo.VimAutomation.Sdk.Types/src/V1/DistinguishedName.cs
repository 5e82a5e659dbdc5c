using System;

namespace EvteTo.VimAutomation.Sdk.Types.V1
{
   /// <summary>
   /// Object uids are paths of key=value parts: "/VIServer=user@host:443/VirtualMachine=vm-1/".
   /// The first part names the connection.
   /// </summary>
   public static class DistinguishedName
   {
      public const string RootDn = "/";
      public const string LocalRootDn = "/Local=/";
      public const string VmTypeName = "VirtualMachine";

      /// <summary>
      /// A '/' in the value is kept as "%2F", so the uid still splits into its parts; GetRdnValue gives it back.
      /// </summary>
      public static string AppendRdn(string dn, string key, string value)
      {
         return dn + key + "=" + value?.Replace("/", "%2F") + "/";
      }

      public static bool IsDistinguishedName(string value)
      {
         if (value == null || value.Length < 2 || !value.StartsWith(RootDn) || !value.EndsWith(RootDn))
         {
            return false;
         }

         return Array.TrueForAll(Parts(value), part => part.IndexOf('=') > 0);
      }

      public static string GetConnectionDn(string dn)
      {
         return IsDistinguishedName(dn) ? RootDn + Parts(dn)[0] + RootDn : null;
      }

      public static string GetRdnKey(string dn)
      {
         string[] parts = Parts(dn);
         return parts.Length == 0 ? null : parts[parts.Length - 1].Split('=')[0];
      }

      public static string GetRdnValue(string dn)
      {
         string[] parts = Parts(dn);
         return parts.Length == 0 ? null : parts[parts.Length - 1].Substring(parts[parts.Length - 1].IndexOf('=') + 1).Replace("%2F", "/");
      }

      /// <summary>
      /// The value of the first part with the given key, or null.
      /// </summary>
      public static string GetRdnValue(string dn, string key)
      {
         string part = Array.Find(Parts(dn), p => p.StartsWith(key + "="));
         return part?.Substring(key.Length + 1).Replace("%2F", "/");
      }

      /// <summary>
      /// Whether dn lies on a connection of the given type, and on connectionId when one is given.
      /// </summary>
      public static bool IsOnConnection(string dn, string connectionType, string connectionId = null)
      {
         string connectionDn = GetConnectionDn(dn);
         return connectionDn != null && GetRdnKey(connectionDn) == connectionType &&
                (connectionId == null || connectionId == connectionDn);
      }

      private static string[] Parts(string dn)
      {
         return (dn ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
      }
   }
}
