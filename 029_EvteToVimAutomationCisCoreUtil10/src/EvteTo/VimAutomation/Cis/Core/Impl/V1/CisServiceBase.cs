/*
 * A minimal named object carrying a uid and a name that are fixed at construction. Id returns the
 * same value as Uid.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   internal class CisServiceBase :
      VIObjectCore,
      NamedObject
   {
      public CisServiceBase(string uid, string name)
      {
         // Assign the members
         this.Uid = uid;
         this.Name = name;
      }

      public string Uid { get; private set; }

      public string Name { get; private set; }

      public string Id => Uid;
   }
}
