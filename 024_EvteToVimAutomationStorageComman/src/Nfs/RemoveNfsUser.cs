using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Nfs;
using EvteTo.VimAutomation.Storage.Types.V1.Nfs;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using CmdletUtil = EvteTo.VimAutomation.Storage.Commands.Util;
using VCommon = EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Nfs
{
    /// <summary>
   /// This class implements the Remove-NfsUser cmdlet.
   /// </summary>
   /// <para type="synopsis">Removes an NFS user.</para>
   /// <para type="description">The Remove-NfsUser cmdlet removes an NFS user from an ESXi host.</para>
   /// <example>
   ///   <para>-------------------------- Example 1 --------------------------</para>
   ///   <para>Get-NfsUser -VMHost ""$VMHost"" | Remove-NfsUser</para>
   ///   <para>Removes NFS user.</para>
   /// </example>
   /// <para type="link" uri="Get-NfsUser"/>
   /// <para type="link" uri="New-NfsUser"/>
   /// <para type="link" uri="Set-NfsUser"/>
   [Cmdlet(VerbsCommon.Remove,
      "NfsUser",
      SupportsShouldProcess=true,
      ConfirmImpact=ConfirmImpact.High,
      DefaultParameterSetName="Default")]
   [OutputType(typeof(void))]
   public class RemoveNfsUser : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      ///   Allows you to specify the NfsUser that must be removed from ESXi host.
      /// </para>
      /// </summary>
      [Parameter(Position = 0,
         ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("User")]
      public NfsUser[] NfsUser { get; set; }

      #endregion
      #region Cmdlet logic

      /// <summary>
      /// <para type="description">
      /// This method parses the cmdlet parameters and returns the corresponding
      /// VimObject MoRefs
      /// </para>
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var foundMoList = new List<VIObjectCoreInterop>();
         moList = null;
         var parameterNames = new List<string>();

         // HasValue guards against a null or empty NfsUser array before it is converted.
         if (CommonUtil.HasValue(NfsUser))
         {
            parameterNames.Add("NfsUser");
            // AddRange keeps one entry per user, so piping three users yields three objects.
            foundMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(NfsUser));
         }

         if (foundMoList.Count != 0)
         {
            moList = foundMoList.ToArray();
         }

         parameterName = String.Join(",", parameterNames.ToArray());
         // False here, while New-NfsUser and Set-NfsUser pass true; this cmdlet has no Server
         // parameter of its own.
         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// <para type="description">
      /// This wrapper method calls the object's class WriteObject method in order to enable mocking
      /// WriteObject() during unit testing.
      /// </para>
      /// </summary>
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// This method implements the cmdlet functionality. It is executed for the
      /// NFS users passed as a value to this cmdlet's NfsUser parameter.
      /// </summary>
      ///
      /// <param name="client">The StorageService instance to be used for executing the cmdlet.</param>
      /// <param name="moList">Array of Managed Object Reference (MoRef) of type NfsUser
      /// for which the cmdlet will run.
      /// </param>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Entries that are not NfsUserInterop are dropped silently, not reported as errors.
         NfsUserInterop[] nfsUsers = moList.FindAll(mo => mo is NfsUserInterop)
                                                     .ConvertAll(mo => mo as NfsUserInterop).ToArray();
         var hostList = new List<string>();

         foreach (var nfsUser in nfsUsers)
         {
            // Host names repeat once per user, so two users on host A show as "A, A" in the
            // confirmation target.
            hostList.Add(nfsUser.VMHost.Name);
         }

         string hosts = String.Join(", ", hostList.ToArray());

         try
         {
            // A single confirmation covers all users, unlike New-NfsUser which asks for each host.
            if (ShouldProcess(hosts, Strings.Nfs_RemoveNfsUser_OperationName))
            {
               // All users are removed in one call, so one failure raises a single error for the
               // whole batch.
               client.NfsService.RemoveNfsUser(nfsUsers);
            }
         }
         catch (VimException e)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         // Nothing is written to the pipeline, which matches the void OutputType.
         return null;
      }

      #endregion

      #region Overriden Methods

      /// <summary>
      /// <para type="description">
      /// No additional error handling is needed for this cmdlet, thus it's empty.
      /// </para>
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
      }

      #endregion
   }
}
