// Stand-in for the maker's OAuth2 helpers (EvteTo.Util.OAuth2): reads the claims of a JWT access token.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.Json;
using EvteTo.Util.OAuth2.Enums;

namespace EvteTo.Util.OAuth2.Enums
{
   public enum AccessTokenPropertyEnum
   {
      OrgId,
      Username,
      EmailAddress
   }
}

namespace EvteTo.Util.OAuth2.Util
{
   public static class AccessTokenUtil
   {
      /// <summary>The JWT claim each property is read from.</summary>
      private static readonly Dictionary<AccessTokenPropertyEnum, string> Claims = new Dictionary<AccessTokenPropertyEnum, string>
      {
         { AccessTokenPropertyEnum.OrgId, "context_name" },
         { AccessTokenPropertyEnum.Username, "username" },
         { AccessTokenPropertyEnum.EmailAddress, "email" }
      };

      /// <summary>The properties whose claims the token's payload holds as strings.</summary>
      public static Dictionary<AccessTokenPropertyEnum, string> ExtractClaimsFromAccessToken(SecureString accessToken)
      {
         var pointer = Marshal.SecureStringToGlobalAllocUnicode(accessToken);
         string token;
         try { token = Marshal.PtrToStringUni(pointer); }
         finally { Marshal.ZeroFreeGlobalAllocUnicode(pointer); }
         var payload = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
         payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
         var result = new Dictionary<AccessTokenPropertyEnum, string>();
         using (var json = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload))))
            foreach (var claim in Claims)
               if (json.RootElement.TryGetProperty(claim.Value, out var value) && value.ValueKind == JsonValueKind.String)
                  result[claim.Key] = value.GetString();
         return result;
      }
   }
}
