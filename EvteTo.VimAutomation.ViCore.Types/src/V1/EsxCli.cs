/*
 * EsxCliNamedArgumentCollection is a Dictionary<string, object> with the default case-sensitive
 * string keys; the three interfaces declare no members.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.EsxCli
{
   public class EsxCliNamedArgumentCollection : Dictionary<string, object>
   {
   }

   public interface EsxCli
   {
   }

   public interface EsxCliElement
   {
   }

   public interface EsxCliObject
   {
   }
}
