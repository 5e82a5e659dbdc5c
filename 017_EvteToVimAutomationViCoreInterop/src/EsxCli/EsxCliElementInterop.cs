/*
 * Extends EsxCliElement with a flag saying whether it is a managed object instance, plus its child
 * elements and MethodInfo entries.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using EvteTo.VimAutomation.ViCore.Types.V1.EsxCli;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.EsxCli
{
    public interface EsxCliElementInterop : EsxCliElement, VIObjectCoreInterop
    {
        #region Public Properties

        bool IsManagedObjectInstance { get; }

        /// <summary>
        /// Children are typed as plain EsxCliElement, not this interop interface.
        /// </summary>
        List<EsxCliElement> ChildElements { get; }

        List<MethodInfo> Methods { get; }

        #endregion
    }
}
