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
    /// Reset a CVD.
    /// </summary>
    [Cmdlet(VerbsCommon.Reset, "MirageCvd", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(CvdInfo))]
    public class ResetMirageCvd : MirageBaseCmdlet
    {
        /// <summary>
        /// The Cvd to be reset. Required. Accept value from pipeline.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CvdInfo[] CVD;

        /// <summary>
        /// Specify whether to clean user data.
        /// </summary>
        [Parameter]
        public SwitchParameter CleanUserData;

        /// <summary>
        /// Reset cvd without confirming.
        /// </summary>
        [Parameter]
        public SwitchParameter Force;

        /// <summary>
        /// Specify whether to ignore any warning associated with the operation.
        /// </summary>
        [Parameter]
        public SwitchParameter IgnoreWarnings;

        /// <summary>
        /// Reset given CVDs.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // With Force no prompt is shown; declined CVDs are filtered out before any id parsing.
            var ids = CVD.Where(cvdInfo => this.Force || ShouldProcess(cvdInfo.Id))
                        .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd)).ToArray();

            // Resetting enforces all layers again; CleanUserData and IgnoreWarnings are passed
            // through as flags.
            var infos = Interop.MirageComponentServiceFactory.MirageComponentService.EnforceAllLayers(mirageServer, ids, CleanUserData, IgnoreWarnings);

            WriteObject(infos, enumerateCollection: true);
        }
    }
}
