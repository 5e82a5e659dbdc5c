/*
 * Sends the given CVDs to the component service's ArchiveCvd call and writes each CVD it returns.
 * Each input CVD is confirmed unless Force is set. Its string id is then parsed into a typed CVD
 * Id, and all parsed ids are sent together.
 */
using EvteTo.Mirage.Interop;
using System.Collections.Generic;
using EvteTo.Mirage.Types;
using System.Management.Automation;
using System.Linq;
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [OutputType(typeof(CvdInfo))]
   [Cmdlet(VerbsData.Dismount, CmdletNouns.MirageCvd, ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
   public class ArchiveMirageCvd : MirageBaseCmdlet
   {
      [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      [ValidateNotNull]
      public CvdInfo[] CVD { get; set; }

      [Parameter]
      public SwitchParameter Force;

      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         // The confirmation filter runs before Select, so a declined CVD is never parsed and never
         // sent.
         Id[] ids = CVD.Where(cvdInfo => ((bool)Force || ShouldProcess(cvdInfo.Id)))
                       .Select(cvdInfo => IdParser.GetId(cvdInfo.Id, ConstantStrings.Cvd))
                       .ToArray();

         IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.ArchiveCvd(mirageServer, ids);

         this.WriteObject(cvds, true);
      }
   }
}
