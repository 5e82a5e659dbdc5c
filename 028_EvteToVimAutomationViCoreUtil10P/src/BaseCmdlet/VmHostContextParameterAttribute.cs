using System;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using Util = EvteTo.VimAutomation.ViCore.Util10.SettingsManager;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    ///  This attribute can be applied only to an object of type VmHostContext to mark it as if has parameter in every property
    ///  of the object
    /// </summary>
    public class VmHostContextParameterAttribute : Attribute
    {

    }
}
