// Stand-in for the maker's credential store library: saved passwords per server and user, held in
// memory for the life of the process.
using System.Collections.Generic;
using System.Linq;

namespace EvteTo.Security.CredentialStore
{
   /// <summary>
   /// Holds passwords in one in-memory dictionary shared by every factory call, keyed by
   /// lower-cased host and case-sensitive username, with passwords cloned on the way in and out.
   /// </summary>
   public interface ICredentialStore
   {
      IEnumerable<string> GetUsernames(string host);

      char[] GetPassword(string host, string username);

      void AddPassword(string host, string username, char[] password);
   }

   public static class CredentialStoreFactory
   {
      private static readonly ICredentialStore Store = new MemoryCredentialStore();

      public static ICredentialStore CreateCredentialStore()
      {
         return Store;
      }

      private class MemoryCredentialStore : ICredentialStore
      {
         private readonly Dictionary<(string, string), char[]> _passwords = new Dictionary<(string, string), char[]>();

         public IEnumerable<string> GetUsernames(string host)
         {
            lock (_passwords)
            {
               return _passwords.Keys.Where(k => k.Item1 == host.ToLowerInvariant()).Select(k => k.Item2).ToList();
            }
         }

         public char[] GetPassword(string host, string username)
         {
            lock (_passwords)
            {
               // A copy, so the caller may clear it.
               return _passwords.TryGetValue((host.ToLowerInvariant(), username), out var password) ? (char[])password.Clone() : null;
            }
         }

         public void AddPassword(string host, string username, char[] password)
         {
            lock (_passwords)
            {
               _passwords[(host.ToLowerInvariant(), username)] = (char[])password.Clone();
            }
         }
      }
   }
}
