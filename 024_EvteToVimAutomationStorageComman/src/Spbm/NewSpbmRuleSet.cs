namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   #region

   using System;
   using System.Collections.Generic;
   using System.Management.Automation;

   using EvteTo.VimAutomation.Storage.Commands.Framework;
   using EvteTo.VimAutomation.Storage.Commands.Resources;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

   #endregion

   /// <summary>
   /// The New-SpbmRuleSet cmdlet creates a new Spbm profile
   /// object of type <see cref="EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmRuleSet"/>.
   /// </summary>
   /// <example>
   /// <code>Get-SpbmCapability "VMFS.reservationType" | New-SpbmRule | New-SpbmRuleSet</code>
   /// </example>
   [Cmdlet(VerbsCommon.New, "SpbmRuleSet", DefaultParameterSetName = "SpbmRules", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(SpbmRuleSet))]
   public class NewSpbmRuleSet : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// The list of all of rules to be specified to construct an
      /// <see cref="EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmRuleSet"/>.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [Alias("SpbmRule")]
      public SpbmRule[] AllOfRules { get; set; }

      /// <summary>
      /// The name of the rule set to be created.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter]
      public string Name { get; set; }

      #endregion

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// All rules must belong to one connection, because the rule set is built on one server. A
      /// mismatch stops the command with a parameter binding error before any work is done. An
      /// empty or null rule list is not checked here.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (CommonUtil.HasValue(AllOfRules))
         {
            // The first rule sets the reference connection that every other rule is compared with.
            var connectionId = GetConnectionIdFromRule(AllOfRules[0]);
            if (Array.Exists(AllOfRules, r => connectionId != GetConnectionIdFromRule(r)))
            {
               throw new ParameterBindingException(Strings.Spbm_NewSpbmRuleSet_AllRulesNotFromSameConnection);
            }
         }
         return true;
      }

      // The connection id is taken from the capability of the rule, 
      // or else from the first of its tags.
      private string GetConnectionIdFromRule(SpbmRule rule)
      {
         // A rule with no capability is read through its tags. AnyOfTags is then expected to hold
         // at least one entry, or indexing it fails.
         if (rule.Capability != null)
         {
            return Sdk.Types.V1.DistinguishedName.GetConnectionDn(
               rule.Capability.Uid);
         }
         return Sdk.Types.V1.DistinguishedName.GetConnectionDn(
                rule.AnyOfTags[0].Uid);            
      }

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
         // DoWork can run once for each connected server. Only the client whose connection matches
         // the rules' connection creates the rule set. Every other client returns without output,
         // so the rule set is made once and not once per server.
         if (CommonUtil.HasValue(AllOfRules)
             && client.VIClient.ConnectionId != GetConnectionIdFromRule(AllOfRules[0]))
         {
               return null;
         }
         try
         {
            // With -WhatIf, or when the user declines, nothing is created and nothing is written.
            if (ShouldProcess(Strings.Spbm_NewSpbmRuleSet_CreateNewRuleSet))
            {
               var result = client.SpbmProfileService.NewSpbmRuleSet(AllOfRules, Name);
               this.WriteOutput(result);
            }
         }
         catch (VimException vEx)
         {
             // A service error is reported through the shared error service rather than thrown, so
             // the cmdlet still returns null.
             Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vEx);
         }
         return null;
      }

      #endregion
   }
}
