/*
 * Synchronizes the given CVDs on the Mirage server: every CVD is converted to an ID, all go to
 * SyncCvd in one call, and the returned CvdInfo items are written one by one.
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
    /// Sync a CVD.
    /// </summary>
    [Cmdlet(VerbsData.Sync, "MirageCvd")]
    [OutputType(typeof(CvdInfo))]    
    public class SyncMirageCvd : MirageBaseCmdlet
    {
        /// <summary>
        /// The CVD to be synchronized. Required. Accept values from pipeline.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CvdInfo[] CVD;

        /// <summary>
        /// Synchronize given CVDs.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // The cmdlet does not declare SupportsShouldProcess and has no Force, so every CVD
            // given is synced without any confirmation step.
            var ids = CVD.Select(c => IdParser.GetId(c.Id, ConstantStrings.Cvd)).ToArray();
            var infos = Interop.MirageComponentServiceFactory.MirageComponentService.SyncCvd(mirageServer, ids);

            // Each CvdInfo goes to the pipeline separately.
            WriteObject(infos, enumerateCollection: true);
        }
    }
}
