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
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Nfs;
using EvteTo.VimAutomation.Storage.Types.V1.Nfs;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VCommon = EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Nfs
{
   /// <summary>
   /// <para type="synopsis">Sets the password property of an NFS user.</para>
   /// <para type="description">The Set-NfsUser cmdlet sets the password property of an NFS user.</para>
   /// <example>
   ///              <para>-------------------------- Example 1 --------------------------</para>
   ///   <para>Get-NfsUser -VMHost ""$hostAddress"" | Set-NfsUser -Password ""secure_password12""</para>
   ///   <para>Sets password for all NFS users configured on an ESX.</para>
   ///              <para>-------------------------- Example 2 --------------------------</para>
   ///   <para>Set-NfsUser -Password ""secure_password12""</para>
   ///   <para>Sets password for all NFS users configured on all VMHosts connected.</para>
   /// </example>
   /// <para type="link" uri="Get-NfsUser"/>
   /// <para type="link" uri="New-NfsUser"/>
   /// <para type="link" uri="Remove-NfsUser"/>
   /// </summary>
   [Cmdlet(VerbsCommon.Set,
      "NfsUser",
      SupportsShouldProcess = true,
      ConfirmImpact = ConfirmImpact.Medium,
      DefaultParameterSetName = "Default")]
   [OutputType(typeof(NfsUser))]
   public class SetNfsUser : StorageCmdletBase
   {
      #region Parameters
      /// <summary>
      /// <para type="description">
      /// This cmdlet parameter holds the value of the NfsUser for which the password must be
      /// set.
      /// </para>
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("User")]
      public NfsUser[] NfsUser { get; set; }

      /// <summary>
      /// <para type="description">
      /// This cmdlet parameter holds the value of NFS user's password.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString Password { get; set; }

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
      /// This method parses the cmdlet parameters and returns the corresponding
      /// VimObject MoRefs
      /// </para>
      /// </summary>
      ///
      /// <param name="moList">List of moRefs for the NfsUser parameter</param>
      /// <param name="parameterName">Name of the cmdlet parameter to which the returned
      /// List of Moref belongs</param>
      /// <param name="isServerParameterObnOnly">This out parameter determines whether
      /// task will run on specified OBNs or on default servers</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var foundMoList = new List<VIObjectCoreInterop>();
         moList = null;
         var parameterNames = new List<string>();

         // HasValue skips a null or empty array, so moList then stays null.
         if (CommonUtil.HasValue(NfsUser))
         {
            parameterNames.Add("NfsUser");
            foundMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(NfsUser));
         }

         if (foundMoList.Count != 0)
         {
            moList = foundMoList.ToArray();
         }

         parameterName = String.Join(",", parameterNames.ToArray());
         // True here because this cmdlet declares its own Server parameter.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// <para type="description">
      /// This wrapper method calls the object's class WriteObject method in
      /// order to enable mocking WriteObject() during unit testing.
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
      /// This method implements the cmdlet functionality. It is executed for the
      /// NFS users passed as a value to this cmdlet's NfsUser parameter
      /// </summary>
      ///
      /// <param name="client">
      /// StorageClient instance
      /// </param>
      /// <param name="moList">
      /// VIMObjectCoreInterop instance containing MORefs of type
      /// NfsUser for which the cmdlet will run
      /// </param>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Entries that are not NfsUserInterop are dropped silently.
         NfsUserInterop[] nfsUsers = moList.FindAll(mo => mo is NfsUserInterop)
                                                     .ConvertAll(mo => mo as NfsUserInterop).ToArray();
         var hostList = new List<string>();

         foreach (var nfsUser in nfsUsers)
         {
            // Each user adds its host name, repeats included, to the single confirmation target.
            hostList.Add(nfsUser.VMHost.Name);
         }

         string hosts = String.Join(", ", hostList.ToArray());
         // The list is created before the try, so it exists and is empty when the call throws or
         // the user declines.
         var changedNfsUsersList = new List<NfsUserInterop>();

         try
         {
            // One confirmation covers every user in the batch.
            if (ShouldProcess(hosts, Strings.Nfs_SetNfsUser_OperationName))
            {
               // The same password is applied to every user in the batch in one call.
               IEnumerable<NfsUserInterop> changedNfsUsers = client.NfsService.SetNfsUser(nfsUsers,
                                                                                                     Password);
               // Results are copied into the list so they stay available after the try block ends.
               changedNfsUsersList.AddRange(changedNfsUsers);
            }
         }
         catch (VimException e)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         // This loop is needed to prevent the settings for the NFS user not being dispatched to the
         // pipeline in case of an exception being suppressed and thus allow for object chaining.
         foreach (var changedNfsUser in changedNfsUsersList)
         {
            // Writing happens after the catch, so the pipeline receives whatever the call had
            // returned.
            WriteOutput(changedNfsUser);
         }

         return null;
      }

      #endregion

      #region Overriden Methods

      /// <summary>
      /// <para type="description">
      /// No additional error handling is needed for this cmdlet, thus it's empty
      /// </para>
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
      }
      #endregion
   }
}
