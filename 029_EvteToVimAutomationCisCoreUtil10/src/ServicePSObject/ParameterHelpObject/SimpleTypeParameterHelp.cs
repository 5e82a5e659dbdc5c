/*
 * Builds the help object for builtin scalar types and any type without a registry entry; Create
 * returns a UserInputValue labelled with the type's binding type name.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    public class SimpleTypeParameterHelp : ParameterHelp
    {
        internal override object CreateInstance()
        {
            return new UserInputValue(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type));
        }
    }
}
