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
using EvteTo.VimAutomation.Storage.Types.V1.Nfs;
using VCommon = EvteTo.VimAutomation.Sdk.Types.V1;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Nfs
{
   /// <summary>
   /// <para type="synopsis">Creates new NFS credentials.</para>
   /// <para type="description">The New-NfsUser cmdlet creates new NFS 4.1 credentials that can be used to mount a datastore.</para>
   /// <example>
   ///   <para>-------------------------- Example 1 --------------------------</para>
   ///   <para>get-vmhost | new-nfsuser -username ""user"" -password ""password""</para>
   ///   <para>Creates new NFS credentials.</para>
   /// </example>
   /// <para type="link" uri="Get-NfsUser"/>
   /// <para type="link" uri="Remove-NfsUser"/>
   /// <para type="link" uri="Set-NfsUser"/>
   /// </summary>
   [Cmdlet(VerbsCommon.New,
      "NfsUser",
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true,
      DefaultParameterSetName = "Default")]
   [OutputType(typeof(NfsUser))]
   public class NewNfsUser : StorageCmdletBase
   {
      /// <summary>
      /// These fields back Name and Password, and the credential validation overwrites them
      /// directly from Credential or a prompt, so DoWork reads them rather than the properties.
      /// </summary>
      private string _username;
      private SecureString _password;

      #region Parameters
      /// <summary>
      /// <para type="description">
      /// Validates the single logical VMHost object that is passed as a value to the
      /// -VMHost parameter
      /// </para>
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      public VMHost VMHost { get; set; }

      /// <summary>
      /// <para type="description">
      /// This parameter enables the force reconfiguration option when configuring
      /// the NFS 4.1 client.
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter Force { get; set; }

      /// <summary>
      /// <para type="description">
      /// This cmdlet parameter holds the value of the NFS user credentials' name.
      /// </para>
      /// </summary>
      [Parameter(Position = 0)]
      [ValidateNotNullOrEmpty]
      [Alias("Username")]
      public string Name
      {
         get { return _username; }
         set { _username = value; }
      }

      /// <summary>
      /// <para type="description">
      /// This cmdlet parameter holds the value of the NFS user credentials' password.
      /// </para>
      /// </summary>
      [Parameter(Position = 1)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString Password
      {
         get { return _password; }
         set { _password = value; }
      }

      /// <summary>
      /// <para type="description">
      /// NFS username and password are passed to the cmdlet as a single PSCredential object.
      /// </para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public PSCredential Credential { get; set; }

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
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         // Only VMHost can contribute objects here, so the list has zero or one entry.
         var foundMoList = new List<VIObjectCoreInterop>();
         // moList stays null when no host was bound, rather than becoming an empty array.
         moList = null;
         var parameterNames = new List<string>();

         if (VMHost != null)
         {
            parameterNames.Add("VMHost");
            foundMoList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
         }

         // An empty list is never handed back; the null from above is kept instead.
         if (foundMoList.Count != 0)
         {
            moList = foundMoList.ToArray();
         }

         // With VMHost bound this yields "VMHost"; with nothing bound it yields an empty string.
         parameterName = String.Join(",", parameterNames.ToArray());
         // True here, unlike Remove-NfsUser, because this cmdlet declares its own Server
         // parameter.
         isServerParameterObnOnly = true;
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
      /// Validates that the username or password is null when a credential argument is provided,
      /// throwing an exception if appropriate. If no Credentials are provided, the username
      /// or password is validated to be non-null, prompting the user if necessary and throwing
      /// an exception if anything other than a PSCredential type is provided.
      /// </summary>
      protected override void TryValidateParameterList_OnBeginProcessing()
      {
         // Base validation runs first, so its failures surface before any credential check or
         // prompt.
         base.TryValidateParameterList_OnBeginProcessing();

         if (Credential != null)
         {
            // Credential cannot be mixed with Name or Password, so a mixed call fails instead of
            // one source silently winning.
            if (Name != null || Password != null)
            {
               string msg = Strings.Cmdlet_ValidateParameters_TooManyCredentials;
               throw new VimException("NewNfsUser_ValidateParameters_TooManyCredentials", ErrorCategory.InvalidArgument, msg);
            }

            _username = Credential.UserName.TrimStart('\\');
            _password = Credential.Password;
         }
         else
         {
            //not credential, check if the name and password are present.
            if (Name == null || Password == null)
            {
               // The prompt fills only the missing pieces through the ref fields, so a supplied
               // Name is kept when just Password is absent.
               SharedParameterHelper.PromptForCredential(ref _username, ref _password, Strings.Nfs_NfsUser_CredentialsType, Host.UI);
            }
         }

         // This check covers every path, including a prompt that the user cancels or answers only
         // in part.
         if (_username == null || _password == null)
         {
            string msg = Strings.Nfs_NewNfsUser_ValidateParameters_NoCredentials;
            throw new VimException("NewNfsUser_ValidateParameters_NoCredentials", ErrorCategory.InvalidArgument, msg);
         }
      }

      /// <summary>
      /// This method implements the cmdlet functionality. It is executed for each
      /// VMHost object passed as a value to this cmdlet's VMHost parameter.
      /// </summary>
      ///
      /// <param name="client">The StorageService instance to be used for executing the cmdlet.</param>
      /// <param name="moList">Array of Managed Object Reference (MoRef) of type VMHost
      /// for which the cmdlet will run.
      /// </param>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Each object is cast to VMHostInterop; any entry of another type would throw
         // InvalidCastException here, which the catch below does not handle.
         foreach (var vmhostInterop in moList.ConvertAll((vmho) => (VMHostInterop)vmho))
         {
            // The try sits inside the loop, so a failure on one host is reported and the next host
            // is still processed.
            try
            {
               // The confirmation is asked per host, so with -Confirm the user can skip single
               // hosts.
               if (ShouldProcess(vmhostInterop.Name, Strings.Nfs_NewNfsUser_OperationName))
               {
                  var nfsUser = client.NfsService.NewNfsUser(_username, _password, vmhostInterop, Force);

                  // A null result writes nothing to the pipeline and raises no error.
                  if (nfsUser != null)
                  {
                     WriteOutput(nfsUser);
                  }
               }
            }
            catch (VimException e)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
         }
            // No tasks are returned because the work above completes synchronously.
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
