/*
 * Reads one service attribute value by key, ignoring case; Single makes it throw when the key is
 * missing or appears more than once.
 */
using System;
using System.Linq;

namespace EvteTo.Binding.Ls2
{
   public static class LookupServiceRegistrationInfoMethods
   {
      public static string Attribute(this EvteTo.Binding.Ls2.Contract.LookupServiceRegistrationInfo serviceInfo,
         string attributeKey)
      {
         return serviceInfo.serviceAttributes
            .Where(attribute => attribute.key.Equals(attributeKey, StringComparison.OrdinalIgnoreCase))
            .Single().value;
      }
   }

}
