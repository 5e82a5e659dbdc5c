using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// The Cmdlet creates a storage policy rule that you can use for defining placement rules or requirements.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "SpbmRule", 
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true,
      DefaultParameterSetName = "CapabilityBasedRuleSet")]
   [OutputType(typeof(SpbmRule))]
   public class NewSpbmRule : StorageCmdletBase
   {
      #region parameters

      /// <summary>
      /// Mandatory parameter specifies the capability for which you want to create a rule.
      /// </summary>
      [Parameter(ParameterSetName = "CapabilityBasedRuleSet", Position = 0)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof (SpbmCapability), Critical = true)]
      public SpbmCapability Capability { get; set; }

      /// <summary>
      /// Mandatory parameter Specifies one value or multiple comma-separated values of the capability that you want to filter,
      /// based on the capability metadata.
      /// You can specify the value as a single value or an array.
      /// </summary>
      [Parameter(ParameterSetName = "CapabilityBasedRuleSet", Position = 1)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public object Value { get; set; }


      /// <summary>
      /// Mandatory parameter, Specifies a tag based compatibility for Spbm datastore.
      /// </summary>
      [Parameter(ParameterSetName = "TagBasedRuleSet")]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof (Tag), Critical = true)]
      [Alias("Tag")]
      public Tag[] AnyOfTags { get; set; }

      /// <summary>
      /// Nullable so an unset operator can be told apart from an explicit one; the getter still
      /// gives the enum default when nothing was set.
      /// </summary>
      private SpbmOperatorType? _spbmOperator;

      /// <summary>
      /// Specifies an operator, if needed, for example, greater than (>).
      /// The operator list might be different for each capability.
      /// </summary>
      [Parameter(ParameterSetName = "TagBasedRuleSet")]
      [Alias("OperatorType")]
      public SpbmOperatorType SpbmOperatorType
      {
         get { return _spbmOperator.GetValueOrDefault(); }
         set { _spbmOperator = value; }
      }

      /// <summary>
      /// Specifies the vCenter Server or vCenter Servers on which you want to run the cmdlet.
      /// If no value is passed to this parameter, the command runs on the default servers.
      /// For more information about default servers, see the description of Connect-VIServer.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      /// See ParallelConnectionExecutor.GetMoListFromCmdletParameter.
      /// </summary>
      /// <param name="moList"></param>
      /// <param name="parameterName"></param>
      /// <param name="isServerParameterObnOnly"></param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, 
         out string parameterName, out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moList_ = new List<VIObjectCoreInterop>();
         List<string> parameterNames = new List<string>();

         // The capability and the tags are added to the object list so the base class can pick the
         // connection each one belongs to.
         if (!CommonUtil.IsEmpty(Capability))
         {
            moList_.Add(Capability as VIObjectCoreInterop);
            parameterNames.Add("Capability");
         }

         if (!CommonUtil.IsEmpty(AnyOfTags))
         {
            moList_.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(AnyOfTags).ToArray());
            parameterNames.Add("AnyOfTags");
         }


         moList = null;

         if (moList_.Count != 0)
         {
            moList = moList_.ToArray();
         }

         parameterName = string.Join(",", parameterNames.ToArray());
         // Server is used only to resolve names, since the connection comes from the capability or
         // tags.
         isServerParameterObnOnly = true;
      }

      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // The check runs per record, before any work, and throws a binding error.
         if (CommonUtil.HasValue(AnyOfTags))
         {
            var connectionId = DistinguishedName.GetConnectionDn(AnyOfTags[0].Uid);
            // A rule is built on a single connection, so every tag must share the connection of
            // the first tag.
            if (Array.Exists(AnyOfTags, tag => connectionId != DistinguishedName.GetConnectionDn(tag.Uid)))
            {
               throw new ParameterBindingException(Strings.Spbm_NewSpbmRuleSet_AllTagsNotFromSameConnection);
            }
         }
         return true;
      }

      /// <summary>
      /// Write the given object to the cmdlet output pipeline.
      /// </summary>
      /// <param name="obj"></param>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            if (ShouldProcess(Strings.Spbm_NewSpbmRule_CreateNewRule))
            {
               SpbmRule rule = null;
               switch (ParameterSetName)
               {
                  case "TagBasedRuleSet":
                     rule = client.SpbmProfileService.NewSpbmRule(AnyOfTags, SpbmOperatorType);
                     break;
                  case "CapabilityBasedRuleSet":
                     // The capability is taken from moList, the copy for this connection, and not
                     // from the parameter; if none is present, rule stays null.
                     var capability = moList.FirstOrDefault(mo => mo is SpbmCapability) as SpbmCapability;
                     if (capability != null) rule = client.SpbmProfileService.NewSpbmRule(capability, Value);
                     break;
               }

               // When no rule is built, null is still written to the pipeline.
               WriteOutput(rule);
            }
         }
         catch (VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }
         return null;
      }
   }
}
