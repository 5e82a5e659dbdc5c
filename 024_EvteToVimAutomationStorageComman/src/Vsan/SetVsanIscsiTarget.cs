using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Modifies an existing VsanIscsiTarget.</para>
   /// <para type="description">The Set-VsanIscsiTarget cmdlet modifies an existing VsanIscsiTarget. After modification a VsanIscsiTarget object is returned.  If the '-RunAsync' parameter is used a task is returned instead.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Set-VsanIscsiTarget -Target 'TestVsanIscsiTarget' -Name 'TestVsanIscsiTarget2' -AuthenticationType 'None'</code>
   ///   <para>Changes the name of the VsanIscsiTarget named 'TestVsanIscsiTarget' and disables the authentication.</para>
   /// </example>
   /// <para type="link">New-VsanIscsiTarget </para>
   [Cmdlet(VerbsCommon.Set,
              "VsanIscsiTarget",
              ConfirmImpact = ConfirmImpact.Medium,
              SupportsShouldProcess = true,
              DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanIscsiTarget))]
   public class SetVsanIscsiTarget : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">Specifies the VsanIscsiTarget that this cmdlet modifies.</para>
      /// </summary>      
      [Parameter(ValueFromPipeline = true,
                 Position = 0)]
      [ObnArgumentTransformation(typeof(VsanIscsiTarget))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanIscsiTarget[] Target
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the new user defined name of the VsanIscsiTarget.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [Alias("Alias")]
      public string Name
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the new network interface of the VsanIscsiTarget.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [Alias("Network")]
      [HostVMKernelVirtualNicTransformation]
      public string NetworkInterface
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the new TCP port of the VsanIscsiTarget.</para>
      /// </summary>
      [Parameter]
      [Alias("Port")]
      public int TcpPort
      {
         // Port reads 0 when unset; _tcpPort stays null so the service is told the port is
         // unchanged.
         [DebuggerStepThrough]
         get { return _tcpPort.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _tcpPort = value; }
      }

      /// <summary>
      /// <para type="description">Specifies the authentication type that will be used for servers connections to the iSCSI target. If this parameter is set to 'None' neither incoming nor outgoing Chap user and password are required. If this parameter is set to 'OneWay' incoming Chap user and password are required. If this parameter is set to 'MutualCHAP' both incoming and outgoing Chap user and password are required. </para>
      /// </summary>
      [Parameter]      
      public VsanIscsiTargetAuthenticationType AuthenticationType
      {
         // AuthenticationType reads as None when unset. Validation uses the nullable field to tell
         // that apart from an explicit None.
         [DebuggerStepThrough]
         get { return _authenticationType.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _authenticationType = value; }
      }

      /// <summary>
      /// <para type="description">Specifies the name of the Chap user to communicate with the iSCSI target. The initiator (server) must be configured to use the Chap user. This parameter is required if the AuthenticationType parameter is either 'OneWayCHAP' or 'MutualCHAP'.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string IncomingChapUser
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the password of the Chap user to communicate with the iSCSI target. The initiator (server) must be configured to use the password. The secret length should be at least 12 characters. This parameter is required if the AuthenticationType parameter is either 'OneWayCHAP' or 'MutualCHAP'.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public System.Security.SecureString IncomingChapSecret
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the name of the Chap user for the iSCSI target to dialog with the initiator (server). The same username for all iSCSI targets. This parameter is required if the AuthenticationType parameter is 'MutualCHAP'. </para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string OutgoingChapUser
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the password for the iSCSI target to dialog with the initiator (server). The same secret for all iSCSI targets. This parameter is required if the AuthenticationType parameter is 'MutualCHAP'. The secret length should be at least 12 characters.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public System.Security.SecureString OutgoingChapSecret
      { get; set; }
      /// <summary>
      /// <para type="description">Specifies the new storage policy that this cmdlet applies on the VsanIscsiTarget.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = false)]
      public SpbmStoragePolicy StoragePolicy
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the initiator that the target will host to. The initiator is specified by an iSCSI Qualified Name (IQN). For example: iqn.1994-05.com.redhat:cda41d70852a.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] AddInitiator
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the iSCSI initiators that this cmdlet removes from the VsanIscsiTarget.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] RemoveInitiator
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>      
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies that the cmdlet runs asynchronously. When you run the cmdlet asynchronously, the command prompt returns immediately and you can still continue to work in the same PowerCLI session.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync
      { get; set; }

      /// <summary>
      ///  <para type="synopsis">Gets a value indicating if this cmdlet should run asynchronously.</para>
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }

      /// <summary>
      /// <para type="synopsis">Retrieves a list of the names of all VC objects to be passed over to the server.</para>
      /// </summary>      
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {

         // The targets and the optional policy share one list for server-side resolution, and
         // DoWork splits them by type.
         var moInteropList = new List<VIObjectCoreInterop>();
         var parameterNames = new List<string>();

         // Process Target
         if (CommonUtil.HasValue(Target))
         {
            moInteropList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Target));
            parameterNames.Add(nameof(Target));
         }

         // Process StoragePolicy
         if (StoragePolicy != null)
         {
            moInteropList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
            parameterNames.Add(nameof(StoragePolicy));
         }

         if (moInteropList.Count > 0)
         {
            moList = moInteropList;
            parameterName = string.Join(", ",
                                        parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server only scopes lookups and adds no targets of its own.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// <para type="synopsis">Validates if bad parameter combination is given.</para>
      /// </summary>
      /// <returns>True if parameter validation was successful; false otherwise.</returns>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // This is true both when no type was given and when OneWay or Mutual was given, so checks
         // that depend on an explicit type must test HasValue as well.
         if (_authenticationType.GetValueOrDefault() != VsanIscsiTargetAuthenticationType.None)
         {
            // The secret is turned into plain text only to test it for emptiness and compare it. A
            // missing SecureString becomes null and fails the check below.
            string secret = IncomingChapSecret == null ? null : CommonUtil.ConvertSecureStringToString(IncomingChapSecret);

            if (string.IsNullOrEmpty(IncomingChapUser) ||
                string.IsNullOrEmpty(secret))
            {
               throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_IncomingChapUserOrSecretNotSpecified);
            }

            // Comparing the nullable with the enum is false when no type was given, so outgoing
            // credentials are checked only for an explicit MutualCHAP.
            if (_authenticationType == VsanIscsiTargetAuthenticationType.MutualChap)
            {
               string outSecret = OutgoingChapSecret == null ? null : CommonUtil.ConvertSecureStringToString(OutgoingChapSecret);

               if (string.IsNullOrEmpty(OutgoingChapUser) ||
                  string.IsNullOrEmpty(outSecret))
               {
                  throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_OutgoingChapUserOrSecretNotSpecified);
               }
               // With mutual CHAP the incoming and outgoing secrets must differ. The comparison is
               // ordinal and case-sensitive, so 'Abc…' and 'abc…' count as different.
               if (string.Compare(secret, outSecret) == 0)
               {
                  throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_IncomingAndOutgoingChapSecretsAreSame);
               }
            }
         }

         // Credentials given without an explicit AuthenticationType are refused, even though the
         // property itself would read as None.
         if (!_authenticationType.HasValue)
         {
            if (IncomingChapUser != null ||
                IncomingChapSecret != null ||
                OutgoingChapUser != null ||
                OutgoingChapSecret != null)
            {
               throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_AuthenticationTypeNotSpecified);
            }
         }

         // Changing the port needs NetworkInterface in the same call; a port given alone is
         // refused.
         if (_tcpPort.HasValue && NetworkInterface == null)
         {
            throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_PortSpecifiedNetworkInterfaceNotSpecified);
         }
         // The same initiator in both the add and remove lists is refused, using an exact,
         // case-sensitive match.
         if (CommonUtil.HasValue(AddInitiator) &&
               CommonUtil.HasValue(RemoveInitiator) &&
               AddInitiator.Any(p => RemoveInitiator.Any(p.Equals)))
         {
            throw new ParameterBindingException(Strings.Vsan_IscsiInitiatorInAddAndRemoveList);
         }
         return true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client,
                                                 List<VIObjectCoreInterop> moList)
      {
         // Step 1 - Filter VsanIscsiTargetInterop and SpbmStoragePolicyInterop
         var actualObjects = new List<VsanIscsiTargetInterop>();
         SpbmStoragePolicyInterop policyParam = null;

         // The last policy seen wins, and entries that are neither a policy nor a target are
         // skipped.
         foreach (var mo in moList)
         {
            if (mo is SpbmStoragePolicyInterop)
            {
               policyParam = mo as SpbmStoragePolicyInterop;
               continue;
            }
            else if (mo is VsanIscsiTargetInterop)
            {
               actualObjects.Add(mo as VsanIscsiTargetInterop);
               continue;
            }
         }

         // Filter objects
         var objectsToProcess = new List<VsanIscsiTargetInterop>();
         foreach (var parameterObject in actualObjects)
         {
            string processTarget = string.Format(Strings.Vsan_SetVsanIscsiTarget_DoWork_ActionMessage,
                                                 parameterObject.Name,
                                                 parameterObject.Cluster.Name);

            // Each target is confirmed on its own, so declined targets are left out of the batched
            // call.
            if (ShouldProcess(processTarget, Strings.Vsan_SetVsanIscsiTarget_DoWork_ActionCaption))
            {
               objectsToProcess.Add(parameterObject);
            }
         }

         // Step 2 - Issue the modify call
         try
         {
            // The nullable port and authentication fields are passed so that omitted values stay
            // unchanged. The secrets are handed on as SecureString, not as the strings decoded
            // above.
            var results = client.VsanService.SetVsanIscsiTarget(objectsToProcess.ToArray(),
                                                                Name,
                                                                NetworkInterface,
                                                                _tcpPort,
                                                             policyParam,
                                                                _authenticationType,
                                                                IncomingChapUser,
                                                                IncomingChapSecret,
                                                                OutgoingChapUser,
                                                                OutgoingChapSecret, 
                                                                AddInitiator,
                                                                RemoveInitiator);
            // The tasks are returned to the base class, which waits on them unless RunAsync is
            // set.
            return results;
         }
         catch (VimException vimException)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }

         return null;
      }

      // Workaround, due to the incorrect Nullable conversion.
      private int? _tcpPort;
      /// <summary>
      /// Null here means no authentication type was given; the validation above relies on that
      /// being different from None.
      /// </summary>
      private VsanIscsiTargetAuthenticationType? _authenticationType;
   }
}
