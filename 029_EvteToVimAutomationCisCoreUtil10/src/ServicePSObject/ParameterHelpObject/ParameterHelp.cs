/*
 * Provides the common base of every parameter help object, each of which wraps a PSObject shown to
 * PowerShell users. AddPsObjectMembers stores the type, client and metadata, tags the PSObject and
 * adds a Documentation property when text is given. When asked, it also adds a Create method that
 * calls the subclass's CreateInstance. Subclasses call this base setup first and then add their
 * own members.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;

    public abstract class ParameterHelp
    {
        /// <summary>
        /// Added to PSObject.TypeNames, the list PowerShell consults when choosing formatting and
        /// type data for an object.
        /// </summary>
        private const string ParameterHelpTypeName = "evteto.vimautomation.cis.core.types.bindings.util.parameter";
        private const string CreateInstanceMethodName = "Create";

        internal abstract object CreateInstance();

        public ParameterHelp()
        {
            // The PSObject exists from construction, so the factory can cache a help before its
            // members are added.
            PsObject = new PSObject();
        }

        public virtual void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            Type = type;
            Client = client;
            Metadata = metadata;
            PsObject.TypeNames.Add(ParameterHelpTypeName);

            // Without documentation, both the Documentation property and the stored value stay
            // unset, and nested helps receive null.
            if (documentation != null)
            {
                Documentation = documentation;
                PsObject.Properties.Add(new PSNoteProperty("Documentation", documentation));
            }

            if (hasCreateMethod)
            {
                AddCreateMethod();
            }
        }

        protected Dictionary<string, vapimetadata.ElementMap> Metadata { get; private set; }
        protected vapimetadata.Type Type { get; private set; }
        /// <summary>
        /// Reads through Client, so it needs AddPsObjectMembers to have run with a non-null client.
        /// </summary>
        protected ApiMetadataManager MetadataManager { get { return Client.Components.MetadataManager; } }
        protected CisClientBase Client { get; private set; }
        protected string Documentation { get; private set; }

        /// <summary>
        /// The lambda ignores the caller's arguments and calls CreateInstance at invocation time,
        /// so it uses the subclass's state as it is then.
        /// </summary>
        protected void AddCreateMethod()
        {
            PsObject.Methods.Add(new ExtensionMethod(
                GetType(),
                new SimpleMethodInfo(
                    CreateInstanceMethodName,
                    new CisTypeElementInfo("Value", "output", false),
                    new ElementInfo[0],
                    (senderInfo, userParameters) => CreateInstance())));
        }

        public PSObject PsObject { get; private set; }
    }
}
