/*
 * Gathers managed-object arguments under the names of the cmdlet parameters that supplied them,
 * and hands internal callers the merged object list, a comma-joined name string and a flag fixed
 * at construction. Add fills the per-name lists, while GetMoList and GetParameterName read them
 * and return null while no name has been added.
 */
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class MoListParameters
   {
      private readonly bool isServerParameterObnOnly;

      private readonly IDictionary<string, List<VIObjectCore>> parameters = new Dictionary<string, List<VIObjectCore>>();

      public MoListParameters(bool isServerParameterObnOnly)
      {
         this.isServerParameterObnOnly = isServerParameterObnOnly;
      }

      public void Add(string parameterName, params VIObjectCore[] values)
      {
         if (values != null && values.Any())
         {
            if (!parameters.ContainsKey(parameterName))
            {
               parameters.Add(parameterName, new List<VIObjectCore>());
            }
            // Null elements are dropped here, but the key was already created above, so Add("VM",
            // new VIObjectCore[] { null }) leaves an empty list under VM. GetParameterName then
            // includes VM, and GetMoList returns a non-null result.
            parameters[parameterName].AddRange(values.Where(value => value != null));
         }
      }

      internal IList<VIObjectCoreInterop> GetMoList()
      {
         var moList = new List<VIObjectCore>();
         // The per-name lists are flattened in dictionary enumeration order, and the names are
         // joined the same way, for example "VM,Host".
         foreach (var parameter in parameters.Values)
         {
            moList.AddRange(parameter);
         }

         return parameters.Count == 0 ? null : MoHelper.ConvertToVersion<VIObjectCoreInterop>(moList);
      }

      internal string GetParameterName()
      {
         return parameters.Count == 0 ? null : string.Join(",", parameters.Keys);
      }

      internal bool GetIsServerParameterObnOnly()
      {
         return isServerParameterObnOnly;
      }
   }
}
