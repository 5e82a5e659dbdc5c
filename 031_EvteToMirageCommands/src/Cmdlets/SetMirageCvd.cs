/*
 * Changes CVDs in one of four ways, chosen by the parameter set PowerShell binds: assign a policy,
 * assign a base layer (fully or download only), or switch network operations on or off. DoWorkImpl
 * first confirms the CVDs and converts them to IDs, then dispatches on ParameterSetName to one
 * component-service call and writes the returned CvdInfo items to the pipeline. CVD and Force are
 * declared in every set, so Policy, BaseLayer, EnableNetwork or DisableNetwork picks the set; with
 * none of them, the default policy set applies and Policy is then mandatory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using EvteTo.Mirage.Commands.Resources;
using IdParser = EvteTo.Mirage.Types.Utils.IdParser;
using ConstantStrings = EvteTo.Mirage.Types.Utils.ConstantStrings;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// Set a CVD.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MirageCvd", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = DefaultParameterSet)]
    [OutputType(typeof(CvdInfo))]
    public class SetMirageCvd : MirageBaseCmdlet
    {
        /// <summary>
        /// The default set is also named in the Cmdlet attribute, so it is the one bound when no
        /// set-specific parameter is given.
        /// </summary>
        private const string DefaultParameterSet = "DefaultParameterSet";
        private const string SetBaseLayerParameterSet = "SetBaseLayerParameterSet";
        private const string EnableNetworkOperationsParameterSet = "EnableNetworkOperationsParameterSet";
        private const string DisableNetworkOperationsParameterSet = "DisableNetworkOperationsParameterSet";

        /// <summary>
        /// The CVD to be set. Required. Accept value from pipeline.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = DefaultParameterSet)]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = SetBaseLayerParameterSet)]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = EnableNetworkOperationsParameterSet)]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, ParameterSetName = DisableNetworkOperationsParameterSet)]
        public CvdInfo[] CVD;

        /// <summary>
        /// The policy (user scenario) to be assigned to. Required.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Mandatory = true, ParameterSetName = DefaultParameterSet)]
        public PolicyInfo Policy;

        /// <summary>
        /// Assign new cvd without confirming.
        /// </summary>
        [Parameter(ParameterSetName = DefaultParameterSet)]
        [Parameter(ParameterSetName = SetBaseLayerParameterSet)]
        [Parameter(ParameterSetName = DisableNetworkOperationsParameterSet)]
        [Parameter(ParameterSetName = EnableNetworkOperationsParameterSet)]
        public SwitchParameter Force;

        /// <summary>
        /// Set the new base layer for the CVDs. Required.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Mandatory = true, ParameterSetName = SetBaseLayerParameterSet)]
        public BaseLayerInfo BaseLayer;

        /// <summary>
        /// Specify whether to ignore any warning associated with the operation. 
        /// Optional and advanced features. Might result in data-loss.
        /// </summary>
        [Parameter(ParameterSetName = SetBaseLayerParameterSet)]
        public SwitchParameter IgnoreWarnings;

        /// <summary>
        /// Only download the base layer, don't enforce
        /// </summary>
        [Parameter(ParameterSetName = SetBaseLayerParameterSet)]
        public SwitchParameter DownloadOnly;

        /// <summary>
        /// Enable network operations. Optional.
        /// </summary>
        [Parameter(ParameterSetName = EnableNetworkOperationsParameterSet)]
        public SwitchParameter EnableNetwork;

        /// <summary>
        /// Disable network operations. Optional.
        /// </summary>
        [Parameter(ParameterSetName = DisableNetworkOperationsParameterSet)]
        public SwitchParameter DisableNetwork;

        /// <summary>
        /// Assign given policy to given cvds, assign new base layer to given cvds, or allow or disallow their network operations.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // Confirmation happens here, before the switch, so every CVD is prompted (unless
            // Force) even in a branch that ends up making no call; if all are declined, ids is
            // empty and the chosen call still runs with it.
            var ids = CVD.Where(cvdInfo => this.Force || ShouldProcess(cvdInfo.Id))
                        .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd)).ToArray();

            // Stays null when a network branch makes no call.
            IEnumerable<CvdInfo> infos = null;

            // IgnoreWarnings and DownloadOnly belong only to SetBaseLayerParameterSet, so in the
            // other branches they are always false.
            switch (ParameterSetName)
            {
                case DefaultParameterSet:
                    infos = Interop.MirageComponentServiceFactory.MirageComponentService.ApplyCvdPolicy(
                        mirageServer, ids,
                        IdParser.GetImageId(Policy.ImageId, Constants.Policy));
                    break;
                case SetBaseLayerParameterSet:
                    // The break inside the if is what keeps the download-only path from also
                    // calling AssignBaseLayer below.
                    if (DownloadOnly)
                    {
                        infos = Interop.MirageComponentServiceFactory.MirageComponentService.AssignBaseLayerDownloadOnly(
                            mirageServer, ids,
                            IdParser.GetImageId(BaseLayer.ImageId, Constants.Base), IgnoreWarnings);
                        break;
                    }
                    infos = Interop.MirageComponentServiceFactory.MirageComponentService.AssignBaseLayer(
                        mirageServer, ids,
                        IdParser.GetImageId(BaseLayer.ImageId, Constants.Base), IgnoreWarnings);
                    break;
                case EnableNetworkOperationsParameterSet:
                    // The set can be bound with -EnableNetwork:$false; then no call is made and
                    // infos stays null.
                    if (!EnableNetwork)
                    {
                        break;
                    }
                    // Passing true allows network operations for the confirmed IDs; the disable
                    // branch passes false to the same method.
                    infos = Interop.MirageComponentServiceFactory.MirageComponentService.AllowNetworkOperations(mirageServer, ids, true);
                    break;
                case DisableNetworkOperationsParameterSet:
                    // Same rule as above: -DisableNetwork:$false binds this set but sends nothing,
                    // so network operations change only when the switch is true.
                    if (DisableNetwork)
                    {
                        infos = Interop.MirageComponentServiceFactory.MirageComponentService.AllowNetworkOperations(mirageServer, ids, false);
                    }
                    break;
            }

            // enumerateCollection writes each returned CvdInfo as its own pipeline object rather
            // than one array.
            WriteObject(infos, enumerateCollection: true);
        }
    }
}
