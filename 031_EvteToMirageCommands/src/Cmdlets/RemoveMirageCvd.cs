using System.Linq;
using System.Management.Automation;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using EvteTo.Mirage.Commands.Resources;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// Remove a CVD.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "MirageCvd", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    [OutputType(typeof(void))]    
    public class RemoveMirageCvd : MirageBaseCmdlet
    {
        /// <summary>
        /// The Cvd to be removed. Required. Accept value from pipeline.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CvdInfo[] CVD { get; set; }

        /// <summary>
        /// Remove cvd without confirming.
        /// </summary>
        [Parameter]
        public SwitchParameter Force;

        /// <summary>
        /// Remove given CVDs.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // Force skips confirmation entirely; otherwise each CVD is asked about individually
            // and declined ones are dropped from the id list.
            var ids = CVD.Where(cvdInfo => this.Force || ShouldProcess(cvdInfo.Id))
                        .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd)).ToArray();

            // Delete is still called when every CVD was declined, in which case the id array is
            // empty.
            Interop.MirageComponentServiceFactory.MirageComponentService.DeleteCvd(mirageServer, ids);
        }
    }
}
