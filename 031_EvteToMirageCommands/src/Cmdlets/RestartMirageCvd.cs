/*
 * Restarts the CVDs passed in by parameter or pipeline on the Mirage server and writes the results
 * back to the pipeline. DoWorkImpl turns each confirmed CVD into an ID, sends all IDs in one
 * RestartContainers call and emits what comes back item by item.
 */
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
    /// Restart a CVD.
    /// </summary>
    [Cmdlet(VerbsLifecycle.Restart, "MirageCvd", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium)]
    [OutputType(typeof(CvdInfo))]
    public class RestartMirageCvd : MirageBaseCmdlet
    {

        /// <summary>
        /// The Cvd to be restarted. Required. Accept value from pipeline.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public CvdInfo[] CVD;

        /// <summary>
        /// Restart cvd without confirming.
        /// </summary>
        [Parameter]
        public SwitchParameter Force;

        /// <summary>
        /// Restart given CVDs.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // Force skips ShouldProcess; otherwise each CVD is confirmed by its Id, and declined
            // ones are dropped. ToArray runs all prompts before the service call is made.
            var ids = CVD.Where(cvdInfo => this.Force || ShouldProcess(cvdInfo.Id))
                        .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd)).ToArray();

            var infos = Interop.MirageComponentServiceFactory.MirageComponentService.RestartContainers(mirageServer, ids);

            WriteObject(infos, enumerateCollection: true);
        }
    }
}
