/*
 * One named managed-object parameter: its values and the parameter sets in which it is mandatory.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.Parameters
{
   public class MoParameter
   {
      public string Name { get; set; }

      public IEnumerable<VIObjectCore> Values { get; set; }

      public IEnumerable<string> MandatoryParameterSetNames { get; set; }
   }
}
