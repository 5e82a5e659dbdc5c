using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using IdParser = EvteTo.Mirage.Types.Utils.IdParser;
using ConstantStrings = EvteTo.Mirage.Types.Utils.ConstantStrings;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// Set Application Layer(s) of CVD(s)
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "MirageCvdAppLayer", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium)]
    [OutputType(typeof(CvdInfo))]
    public class SetMirageCvdAppLayer : MirageBaseCmdlet
    {
        /// <summary>
        /// The CVD to be set. Required. Accept value from pipeline.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public CvdInfo[] CVD;

        /// <summary>
        /// Application Layer to be added
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public AppLayerInfo[] AddLayer;

        /// <summary>
        /// Application Layer to be removed. It is better to use specific App Layer ID/Name to replace database backend keyword, for instance, latest.
        /// </summary>
        [ValidateNotNull]
        [Parameter]
        public AppLayerInfo[] RemoveLayer;

        /// <summary>
        /// Force without confirm
        /// </summary>
        [Parameter]
        public SwitchParameter Force;

        /// <summary>
        /// Ignore warning
        /// </summary>
        [Parameter]
        public SwitchParameter IgnoreWarnings;

        /// <summary>
        /// Only download the app layer, don't enforce
        /// </summary>
        [Parameter]
        public SwitchParameter DownloadOnly;

        /// <summary>
        /// Core logics
        /// </summary>
        /// <param name="mirageServer"></param>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // Confirmation filtering happens before layer ids are parsed, so a declined CVD does
            // not stop the layer parsing.
            var ids = CVD.Where(cvdInfo => this.Force || ShouldProcess(cvdInfo.Id))
                        .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd)).ToArray();

            // Either list may be omitted; an empty or absent list becomes null rather than an
            // empty array.
            var addLayerImageIds = GetImageIds(AddLayer);
            var removeLayerImageIds = GetImageIds(RemoveLayer);
            IEnumerable<CvdInfo> infos;
            // DownloadOnly only selects the service call; the same add and remove lists are passed
            // to both.
            if (!DownloadOnly)
            {
                infos = Interop.MirageComponentServiceFactory.MirageComponentService.UpdateAppLayer(mirageServer, ids,
                    addLayerImageIds, removeLayerImageIds, IgnoreWarnings);
            }
            else
            {
                infos = Interop.MirageComponentServiceFactory.MirageComponentService.UpdateAppLayerDownloadOnly(mirageServer, ids,
                    addLayerImageIds, removeLayerImageIds, IgnoreWarnings);
            }

            WriteObject(infos, enumerateCollection: true);
        }

        /// <summary>
        /// Convert layerInfos to imageIds
        /// </summary>
        /// <param name="layerInfos"></param>
        /// <returns></returns>
        private evteto.mirage.mit.types.ImageId[] GetImageIds(LayerInfo[] layerInfos)
        {
            // Empty and null arrays both map to null, so the service sees one form for "no
            // layers".
            if (VimAutomation.Sdk.Util10.CommonUtil.IsEmpty(layerInfos))
            {
                return null;
            }
            return layerInfos.Select(layerInfo => IdParser.GetImageId(layerInfo.ImageId, Constants.App)).ToArray();
        }
    }
}
