/*
 * Collects managed-object parameters that callers add by hand, optionally layered over another
 * collector whose results are appended when read. Instances come only from the two factory
 * methods, because the constructor is protected.
 */
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.Parameters
{
   public class ExplicitParameterCollector : IParameterCollector
   {
      private IParameterCollector InnerCollector { get; }
      private IList<MoParameter> Parameters { get; } = new List<MoParameter>();

      protected ExplicitParameterCollector(IParameterCollector decoratee = null)
      {
         InnerCollector = decoratee;
      }

      public static ExplicitParameterCollector GetNewExplicitCollector()
      {
         return new ExplicitParameterCollector();
      }

      public static ExplicitParameterCollector GetDecoratingExplicitCollector(IParameterCollector decoratee)
      {
         return new ExplicitParameterCollector(decoratee);
      }

      public IEnumerable<MoParameter> GetParameters()
      {
         var innerParameters = InnerCollector?.GetParameters() ?? new MoParameter[] {};
         // Union keeps this collector's own parameters first and drops only repeated instances,
         // since MoParameter defines no equality of its own; two entries with the same name both
         // remain. The union is deferred, so parameters added later still appear when it is
         // enumerated.
         return Parameters.Union(innerParameters);
      }

      public void AddParameter(string name, VIObjectCore value, params string[] mandatoryParameterSetNames)
      {
         if (value == null) return;
         AddParameter(name, new[] {value}, mandatoryParameterSetNames);
      }

      public void AddParameter(string name, IEnumerable<VIObjectCore> values, params string[] mandatoryParameterSetNames)
      {
         // Values keeps this filter as a deferred query over the caller's sequence, so it re-runs
         // and reflects later changes each time Values is enumerated. A sequence holding only
         // nulls adds nothing.
         var actualValues = values?.Where(v => v != null);

         if (actualValues == null || !actualValues.Any()) return;

         Parameters.Add(
            new MoParameter
            {
               Name = name,
               Values = actualValues,
               MandatoryParameterSetNames = mandatoryParameterSetNames
            });
      }
   }
}
