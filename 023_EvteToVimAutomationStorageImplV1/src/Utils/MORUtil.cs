using System.Management.Automation;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   internal static class MORUtil
   {
      /// <summary>
      /// True for a plain id that can be looked up as it is: not empty and without wildcards.
      /// </summary>
      internal static bool IsStringMoRef(string id)
      {
         return !string.IsNullOrEmpty(id) && !WildcardPattern.ContainsWildcardCharacters(id);
      }
   }
}
