using System;
using System.ComponentModel;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using ConfirmImpact = System.Management.Automation.ConfirmImpact;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using EvteTo.VimAutomation.Sdk.Util10;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using System.Linq;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// <para type="synopsis">The cmdlet Set-SpbmStoragePolicy replaces the storage profile with the provided input parameters.</para>
   /// <para type="description">The cmdlet Set-SpbmStoragePolicy replaces the storage profile with the provided input parameters.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\>Get-SpbmStoragePolicy "SPBMPolicy" | Set-SpbmStoragePolicy -Name "NewStoragePolicy"</code>
   ///   <para>Set-SpbmStoragePolicy replaces the storage profile with name SPBMPolicy with the provided parameters.</para>
   /// </example>
   [OutputType(typeof(SpbmStoragePolicy))]
   [Cmdlet(VerbsCommon.Set, "SpbmStoragePolicy", DefaultParameterSetName = "RuleSets", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   public class SetSpbmStoragePolicy : StorageCmdletBase
   {

      #region Parameters

      /// <summary>
      /// The storage policies to Update..
      /// </summary>
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy))]
      [Parameter(ValueFromPipeline = true)]
      public SpbmStoragePolicy[] StoragePolicy { get; set; }




      /// <summary>
      /// Specifies the name of the storage policy.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      /// <summary>
      /// Specifies the description of the storage policy.
      /// </summary>
      [Parameter]
      [ValidateNotNull]
      public string Description { get; set; }

      /// <summary>
      /// Specifies the rules of the same properties.
      /// </summary>
      [Parameter]
      [Alias("RuleSet")]
      [ValidateNotNull]
      public SpbmRuleSet[] AnyOfRuleSets { get; set; }

      /// <summary>
      /// Specifies table of common rule sets for the storage profile.
      /// </summary>
      [Parameter]
      [ValidateNotNull]
      public SpbmRule[] CommonRule { get; set; }

      /// <summary>
      /// Server parameter
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      public VIServer[] Server { get; set; }


      #endregion

      #region Methods

      /// <summary>
      /// Hands every piped or bound policy to the base class as the objects to work on, so the base
      /// class decides which connection each policy belongs to.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy).ToArray();
         parameterName = "StoragePolicy";
         // True means the Server parameter is used only to resolve policies given by name, not to
         // pick the connections the work runs on.
         isServerParameterObnOnly = true;
      }


      public void WriteOutput(Object obj)
      {
         base.WriteObject(obj);
      }

      /// <summary>
      /// Each policy is updated on its own, so one failure is reported and the loop moves on to the
      /// next policy.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            foreach (var mo in moList)
            {
               var policy = (SpbmStoragePolicy)mo;
               // Only requirement policies can be replaced; any other category is reported as an
               // invalid argument and left untouched.
               if (policy.PolicyCategory == SpbmStoragePolicyCategoryType.REQUIREMENT)
               {
                  string msg = String.Format(Strings.Spbm_SetSpbmStoragePolicy_UpdateStoragePolicy, policy.Name);
                  // With -WhatIf or a declined confirmation nothing is sent to the server and
                  // nothing is written to the pipeline.
                  if (ShouldProcess(msg))
                  {

                     try
                     {
                        // Parameters the user did not give arrive here as null.
                        SpbmStoragePolicyInterop storagePolicy = client.SpbmProfileService.SetSpbmStoragePolicy(policy, Name, Description, AnyOfRuleSets, CommonRule);
                        WriteOutput(storagePolicy);
                     }
                     catch (VimException exception)
                     {
                        // Catching per policy keeps one rejected update from stopping the rest of
                        // the batch.
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                     }
                  }
               }
               else
               {
                  string message = Strings.Spbm_SetSpbmStoragePolicy_ResourcePolicyType;
                  var ex = new VimException("Spbm_SetSpbmStoragePolicy_ResourcePolicyType", ErrorCategory.InvalidArgument,
                     String.Format(message, policy.Name));
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }
         }
         catch (VimException exception)
         {
            // Catches errors thrown outside the per-policy block, which end the remaining loop.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }
         // No tasks are returned because each update has already finished and its result has been
         // written.
         return null;
      }

      /// <summary>
      /// Left empty so no not-found report runs after processing.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
      }
      #endregion
   }
}
