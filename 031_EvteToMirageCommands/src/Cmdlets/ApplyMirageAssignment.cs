/*
 * Applies layer assignments to CVDs on the current server. An assignment is kept if Force is set
 * or the user confirms it through ShouldProcess. The kept ones go to the component service in one
 * batch, and each CVD it returns is written to the pipeline.
 */
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using System.Management.Automation;
using System.Linq;
using System.Collections.Generic;
using EvteTo.Mirage.Commands.Resources;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [OutputType(typeof(CvdInfo))]
   [Cmdlet(VerbsLifecycle.Invoke, CmdletNouns.MirageAssignment, ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   public class ApplyMirageAssignment : MirageBaseCmdlet
   {
      [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      [ValidateNotNull]
      public AssignmentInfo[] Assignment { get; set; }

      [Parameter]
      public SwitchParameter Force;

      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         // Force short-circuits the prompt. If every assignment is declined, the array is empty
         // but ApplyAssignment is still called with it.
         AssignmentInfo[] assignmentInfo =
            Assignment.Where(a => ((bool)Force || ShouldProcess(string.Format(Resources.Strings.ShouldProcessAssignment, a.LayerName, a.CvdId)))).ToArray();

         IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.ApplyAssignment(mirageServer, assignmentInfo);

         this.WriteObject(cvds, true);
      }
   }
}
