namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   #region

   using System.Collections.Generic;
   using System.Management.Automation;

   using EvteTo.VimAutomation.Storage.Commands.Framework;
   using EvteTo.VimAutomation.Storage.Commands.Resources;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

   #endregion

   /// <summary>
   /// The New-SpbmStoragePolicy cmdlet creates a new storage policy
   /// object of type <see cref="EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy"/>.
   /// </summary>
   /// <example>
   /// <code>C:\PS>Get-SpbmCapability "VMFS.reservationType" | New-SpbmRule | New-SpbmRuleSet | New-SpbmStoragePolicy</code>
   /// <para>
   /// This command creates a storage policy for new 
   /// <see cref="T:EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy"/> 
   /// </para>
   /// </example>
   [Cmdlet(VerbsCommon.New, "SpbmStoragePolicy", DefaultParameterSetName = "StoragePolicy", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(SpbmStoragePolicy))]
   public class NewSpbmStoragePolicy : StorageCmdletBase
   {
      #region parameters

      /// <summary>
      /// The name of the storage policy to be created.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(Mandatory = true, Position=0)]
      public string Name { get; set; }

      /// <summary>
      /// The description of the storage policy to be created.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter]
      public string Description { get; set; }

      /// <summary>
      /// The list of any-of rule-sets (each of which is a list of rules 
      /// combined together) to be specified to construct an
      /// <see cref="EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy"/>.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ValueFromPipeline = true)]
      [Alias("RuleSet")]
      public SpbmRuleSet[] AnyOfRuleSets { get; set; }

      /// <summary>
      /// The list of common-rules (each of which is a list of rules 
      /// combined together) to be specified to construct an
      /// <see cref="EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy"/>.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter]
      public SpbmRule[] CommonRule { get; set; }

      #endregion

      #region Common parameters

      /// <summary>
      /// vCenter Server Instance on which to run the cmdlet. If not specified, the cmdlet will run on the
      /// default vCenter Server Instance.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      
      #endregion

      #region BaseCmdlet abstract method overrides

      /// <summary>
      /// Implementation of the cmdlet functionality that processes the specified list of objects.
      /// </summary>
      /// <param name="client">The storage management client to use to process the request.</param>
      /// <param name="moList">The list of objects to process.</param>
      /// <returns>The list of tasks to poll for completion. For synchronous operations, or if an error
      /// occurs, returns null.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Both rule-set lists and the common rules are passed through unchanged. Checking and
         // combining them is left to the profile service.
         try
         {
            // One confirmation covers the whole policy, whatever the number of rule sets piped in.
            if (ShouldProcess(Strings.Spbm_NewSpbmStoragePolicy_CreateStoragePolicy))
            {
				var result =
               client.SpbmProfileService.NewSpbmStoragePolicy(Name,Description, AnyOfRuleSets, CommonRule);
               this.WriteOutput(result);
            }
         }
         catch (VimException vEx)
         {
             // Server faults go to the shared error service instead of ending the pipeline.
             Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vEx);
         }
         // Creation is synchronous, so no tasks are returned for polling.
         return null;
      }

      /// <summary>
      /// This method is called after all the records from the pipeline have been processed.
      /// This cmdlet requires no end-processing, in addition to the end-processing done by
      /// its parent class, so nothing needs to be done here.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
      }
      #endregion
   }
}
