/*
 * Defines a cmdlet that builds a vSAN health-check threshold from an enabled flag, a red value, a
 * yellow value and a target, and writes the service's result straight to the pipeline.
 * TryValidateParameterListEx_OnProcessRecord checks the values first. For the three datastore
 * targets that isCapacityThreshold picks out, both values must lie in 1 to 100 and yellow may not
 * exceed red; other targets get no range check at all. DoWork creates no tasks, so it always
 * returns an empty list.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using CmdLetHelperStrings = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Powershell wrapper class for the Vsan New-VsanHealthCheckThreshold cmdlet. It creates a new vsan health check threshold
   /// </summary>
   [Cmdlet(VerbsCommon.New,
      "VsanHealthCheckThreshold",
      SupportsShouldProcess = false,
      ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(Types.V1.Vsan.VsanHealthCheckThreshold))]
   public class NewVsanHealthCheckThreshold : StorageCmdletBase
   {

      #region Cmdlet parameters

      [Parameter(Mandatory = true)]
      public bool Enabled { get; set; }

      [Parameter(Mandatory = true)]
      public Int64 RedValue { get; set; }

      [Parameter(Mandatory = true)]
      public Int64 YellowValue { get; set; }

      [Parameter(Mandatory = true, Position = 0)]
      public Types.V1.Vsan.VsanHealthCheckThresholdTarget Target { get; set; }

      #endregion Cmdlet parameters

      protected override List<TaskInterop> DoWork(Interop.V1.StorageClient client,
                                               List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();
         try
         {
            // Passing true makes WriteObject enumerate the result if it is a collection, emitting
            // each element separately.
            WriteObject(client.VsanService.NewVsanHealthCheckThreshold(Enabled, RedValue, YellowValue, Target), true);
         }
         catch (VimException vimException)
         {
            // A VimException is reported to the error service rather than rethrown, and the empty
            // list is still returned.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return tasks;
      }

      /// <summary>
      /// The datastore disk-space targets count as capacity targets, whose values are
      /// percentages.
      /// </summary>
      private bool isCapacityThreshold()
      {
         if (Target.Equals(Types.V1.Vsan.VsanHealthCheckThresholdTarget.VsanDatastore) ||
            Target.Equals(Types.V1.Vsan.VsanHealthCheckThresholdTarget.VsanDirectDatastore) ||
            Target.Equals(Types.V1.Vsan.VsanHealthCheckThresholdTarget.VsanPmemDatastore))
         {
            return true;
         }
         return false;
      }

      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (isCapacityThreshold())
         {
            // Example: Yellow 80 with Red 90 passes; Yellow 0 or Red 101 fails here; Yellow 95
            // with Red 90 passes this range check but fails the next one.
            if (YellowValue < 1 || YellowValue > 100 || RedValue < 1 || RedValue > 100)
            {
               throw new ParameterBindingException(CmdLetHelperStrings.Vsan_NewHealthCheckThreshold_Value);
            }
            // Equal values are allowed, for example Yellow 90 with Red 90.
            if (YellowValue > RedValue)
            {
               throw new ParameterBindingException(CmdLetHelperStrings.Vsan_NewHealthCheckThreshold_YellowGrtRed);
            }
         }
         return true;
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                            out string parameterName,
                                                            out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }


   }
}
