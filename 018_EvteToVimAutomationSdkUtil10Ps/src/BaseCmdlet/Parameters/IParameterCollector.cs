/*
 * Contract for any source that yields a sequence of MoParameter values.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.Parameters
{
    public interface IParameterCollector
    {
        IEnumerable<MoParameter> GetParameters();
    }
}
