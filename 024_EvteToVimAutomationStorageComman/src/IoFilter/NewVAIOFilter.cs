using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VCommon = EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.IoFilter
{
   /// <summary>
   /// <para type="synopsis">
   /// Installs an I/O filter on the cluster.
   /// </para>
   /// <para type="description">
   /// The New-VAIOFilter cmdlet installs an I/O filter on the cluster.
   /// </para>
   /// <example>
   ///   <code>
   /// PS &gt; New-VAIOFilter -Cluster $cluster -VIBURL $VIBURL
   /// </code>
   /// 
   /// <para>This command installs an I/O filter on the cluster.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.New,
      "VAIOFilter",
      DefaultParameterSetName = "Default",
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true)]
   [OutputType(typeof(VAIOFilter))]
   public class NewVAIOFilter : StorageCmdletBase
   {
      #region Parameters
      /// <summary>
      /// <para type="description">
      /// Target cluster.
      /// </para>
      /// </summary>
      [Parameter(Position = 0,
         ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// URL of the VSCSI VIB file.
      /// </para>
      /// </summary>
      [Parameter(Position = 1)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public string VibUrl { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specify the servers, on which you want to run the cmdlet.
      /// If no value is given to this parameter, the command runs on the default servers.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region Cmdlet logic

      /// <summary>
      /// <para type="description">
      /// This method parses the cmdlet parameters and returns the VIObjectCoreInterop object.
      /// </para>
      /// </summary>
      /// <param name="moList">
      /// List of MoRefs for the optional parameters:
      /// <para>1) Index-0 corresponds to the Cluster objects</para>
      /// </param>
      /// <param name="parameterName">Name of the cmdlet parameter to which the returned
      /// VIObjectCoreInterop belongs"</param>
      /// <param name="isServerParameterObnOnly">This out parameter determines whether
      /// task will run on specified OBNs or on default servers</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         // The single Cluster is wrapped in an array because the conversion works on arrays.
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(new[] { Cluster });
         // The parameter name is fixed because Cluster is the only object parameter here.
         parameterName = "Cluster";
         // True because this cmdlet declares its own Server parameter.
         isServerParameterObnOnly = true;
      }
      #endregion

      #region Additional private helper methods

      /// <summary>
      /// <para type="description">
      /// This wrapper method calls the object's class WriteObject method in order to enable mocking
      /// WriteObject() during unit testing.
      /// </para>
      /// </summary>
      ///
      /// <param name="obj">
      /// Object which needs to be written.
      /// </param>
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// This method implements the cmdlet functionality. It is executed for each
      /// root parameter type object (e.g. different cluster) passed
      /// as a value to this cmdlet's Cluster parameter.
      /// </summary>
      ///
      /// <param name="client">The StorageClient instance to be used for executing the cmdlet</param>
      /// <param name="moList">Array of MoRefs of type Cluster for which the cmdlet will run
      /// </param>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(
          StorageClient client,
          List<VIObjectCoreInterop> moList)
      {
         try
         {
            // A single try wraps the whole loop, so the first failure ends work on any clusters
            // that remain.
            foreach (var mo in moList)
            {
               // A non-Cluster entry becomes null here and is still passed on to the format call
               // and the install call.
               var clusterObj = mo as Cluster;
               // The VIB URL and the cluster both appear in the confirmation text, so the prompt
               // shows what is installed where.
               var targetAction = string.Format(Strings.IOFilter_NewIOFilter_TargetAction, VibUrl, clusterObj);
               if (ShouldProcess(targetAction))
               {
                  var ioFilter = client.IOFilterService.InstallIOFilter(VibUrl, clusterObj);
                  // The result is written even when it is null.
                  WriteOutput(ioFilter);
               }
            }
         }
         catch (VimException e)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         return null;
      }
      #endregion
   }
}
