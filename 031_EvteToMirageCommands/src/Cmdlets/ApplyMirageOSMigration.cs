/*
 * Passes the supplied OS migration requests unchanged to the component service in a single
 * ApplyOsMigration call, with no confirmation step, and writes each returned CVD to the pipeline.
 */
using EvteTo.Mirage.Interop;
using System.Collections.Generic;
using EvteTo.Mirage.Types;
using System.Management.Automation;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [OutputType(typeof(CvdInfo))]
   [Cmdlet(VerbsLifecycle.Invoke,CmdletNouns.MirageOsMigration)]
   public class ApplyMirageOsMigration : MirageBaseCmdlet
   {
      [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      [ValidateNotNull]
      public MirageOsMigration[] OsMigration { get; set; }

      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         IEnumerable<CvdInfo> cvds = MirageComponentServiceFactory.MirageComponentService.ApplyOsMigration(mirageServer, OsMigration);

         this.WriteObject(cvds, true);
      }
   }
}
