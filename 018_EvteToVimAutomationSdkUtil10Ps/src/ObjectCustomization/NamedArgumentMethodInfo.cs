/*
 * Extends MethodInfo with a call that passes arguments to a target object keyed by name.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
    public interface NamedArgumentMethodInfo : MethodInfo
    {
        object InvokeWithNamedArguments(
            object targetObject,
            Dictionary<string, object> arguments);
    }
}
