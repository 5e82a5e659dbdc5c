/*
 * Creates a vSAN iSCSI target on a cluster through a PowerShell cmdlet. First
 * TryValidateParameterListEx_OnProcessRecord rejects inconsistent CHAP and port combinations. Then
 * GetMoListFromCmdletParameter hands the Cluster and the optional StoragePolicy to the base class
 * as managed-object interop values. DoWork receives them back, sorts them by runtime type and
 * passes them, with the other parameters, to the vSAN service. The port and authentication type
 * live in nullable backing fields, so both the checks and the service can tell a parameter that
 * was never given from a default value. The resulting task list goes back to the base class, which
 * learns from ShouldRunAsync whether RunAsync was set.
 */
using System.Collections.Generic;
using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// Because the cmdlet supports ShouldProcess, -WhatIf and -Confirm apply to the creation call in
   /// DoWork.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanIscsiTarget"
      , DefaultParameterSetName = "Default"
      , SupportsShouldProcess = true
      , ConfirmImpact = ConfirmImpact.Low)]
   [OutputType(typeof(VsanIscsiTarget))]
   public class NewVsanIscsiTarget : StorageCmdletBase
   {
      #region Cmdlet parameters

      /// <summary>
      /// This is the only mandatory parameter and can come from the pipeline; its Name is the
      /// target shown in the ShouldProcess prompt.
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      public Cluster Cluster { get; set; }

      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Alias")]
      public string Name { get; set; }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      [Alias("Iqn")]
      public string IscsiQualifiedName { get; set; }

      [Parameter(Mandatory = false)]
      [Alias("Network")]
      [HostVMKernelVirtualNicTransformation]
      [ValidateNotNullOrEmpty]
      public string NetworkInterface { get; set; }

      /// <summary>
      /// The getter returns 0 when no port was set, so the checks use _tcpPort.HasValue to know
      /// whether the caller gave a port.
      /// </summary>
      [Parameter(Mandatory = false)]
      [Alias("Port")]
      public int TcpPort
      {
         get { return _tcpPort.GetValueOrDefault(); }
         set { _tcpPort = value; }
      }

      /// <summary>
      /// Like TcpPort, the getter yields the enum's default value when unset, and only the null
      /// state of _authenticationType marks the parameter as absent.
      /// </summary>
      [Parameter(Mandatory = false)]
      public VsanIscsiTargetAuthenticationType AuthenticationType
      {
         get { return _authenticationType.GetValueOrDefault(); }
         set { _authenticationType = value; }
      }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      public string IncomingChapUser { get; set; }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString IncomingChapSecret { get; set; }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      public string OutgoingChapUser { get; set; }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString OutgoingChapSecret { get; set; }

      [Parameter(Mandatory = false)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = false)]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      [Parameter(Mandatory = false)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      [Parameter(Mandatory = false)]
      public SwitchParameter RunAsync { get; set; }
      #endregion

      #region Utility methods

      /// <summary>
      /// Reports the RunAsync switch to the base class.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get { return RunAsync; }
      }

      /// <summary>
      /// Throws ParameterBindingException with a dedicated message at the first failed rule and
      /// otherwise returns true. The rules run in this order: an authentication type other than
      /// None needs an incoming CHAP user and secret; MutualChap also needs an outgoing pair whose
      /// secret differs from the incoming one; any CHAP parameter needs an explicit authentication
      /// type; a port needs a network interface.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Validate parameters that need a special message.
         // These parameters need an associated custom error string and will not be covered by the
         // general DependsOn mechanism.
         // Chap parameters.
         if (_authenticationType.GetValueOrDefault() != VsanIscsiTargetAuthenticationType.None)
         {
            // Secrets are turned into plain strings only to test emptiness and to compare them; a
            // null SecureString becomes null, so IsNullOrEmpty covers both missing and empty
            // secrets.
            var incomingChapSecretString = IncomingChapSecret == null ? null : CommonUtil.ConvertSecureStringToString(IncomingChapSecret);
            if (string.IsNullOrEmpty(IncomingChapUser) || string.IsNullOrEmpty(incomingChapSecretString))
            {
               throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_IncomingChapUserOrSecretNotSpecified);
            }
            else if (_authenticationType.GetValueOrDefault() == VsanIscsiTargetAuthenticationType.MutualChap)
            {
               var outgoingChapSecretString = OutgoingChapSecret == null ? null : CommonUtil.ConvertSecureStringToString(OutgoingChapSecret);
               if (string.IsNullOrEmpty(OutgoingChapUser) || string.IsNullOrEmpty(outgoingChapSecretString))
               {
                  throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_OutgoingChapUserOrSecretNotSpecified);
               }
               else if (string.Compare(incomingChapSecretString, outgoingChapSecretString) == 0)
               {
                  // A zero from string.Compare means the two secrets match, and mutual CHAP is
                  // refused in that case.
                  throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_IncomingAndOutgoingChapSecretsAreSame);
               }
            }
         }

         // AuthenticationType must be specified if any of the CHAP-related arguments are used.
         if (!_authenticationType.HasValue)
         {
            // Check for any specifed ChapParamters.
            if (IncomingChapUser != null
               || IncomingChapSecret != null
               || OutgoingChapUser != null
               || OutgoingChapSecret != null)
            {
               // Reached only when no AuthenticationType was bound; setting any one of the four
               // CHAP parameters is enough to fail here.
               throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_AuthenticationTypeNotSpecified);
            }
         }

         // Port requires network interface.
         if (_tcpPort.HasValue && NetworkInterface == null)
         {
            // For example, -TcpPort 3260 without -NetworkInterface fails at this point.
            throw new ParameterBindingException(Strings.Vsan_VsanIscsiTarget_PortSpecifiedNetworkInterfaceNotSpecified);
         }
         return true;
      }

      /// <summary>
      /// Adds Cluster and then StoragePolicy, in that order, when each is supplied. parameterName
      /// joins the supplied names, for example "Cluster, StoragePolicy". With neither supplied,
      /// both outputs are null.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moListInternal = new List<VIObjectCoreInterop>();
         List<string> parameterNameList = new List<string>();

         if (Cluster != null)
         {
            moListInternal.Add(Cluster.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("Cluster");
         }

         if (StoragePolicy != null)
         {
            moListInternal.Add(StoragePolicy.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("StoragePolicy");
         }

         if (moListInternal.Count > 0)
         {
            moList = moListInternal;
            parameterName = string.Join(", ", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         // Set to true on every path, whatever parameters were supplied.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// moList holds what GetMoListFromCmdletParameter produced. Entries are matched by runtime
      /// type, so their order does not matter, and a missing StoragePolicy leaves policy null.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var taskList = new List<TaskInterop>();
         ClusterInterop cluster = null;
         SpbmStoragePolicyInterop policy = null;

         foreach (VIObjectCoreInterop moInterop in moList)
         {
            if (moInterop is SpbmStoragePolicyInterop)
            {
               policy = moInterop as SpbmStoragePolicyInterop;
            }
            else if (moInterop is ClusterInterop)
            {
               cluster = moInterop as ClusterInterop;
            }
         }

         try
         {
            // The cluster name is the ShouldProcess target; when the action is declined or -WhatIf
            // is used, nothing is added and an empty list is returned.
            if (ShouldProcess(cluster.Name, Strings.Vsan_NewVsanIscsiTarget_DoWork_Action))
            {
               // The nullable fields are passed instead of the property getters, so an unset port
               // or authentication type reaches the service as null rather than 0 or the enum
               // default.
               taskList.Add(client.VsanService.NewVsanIscsiTarget(
                  cluster,
                  IscsiQualifiedName,
                  this.Name,
                  NetworkInterface,
                  _tcpPort,
                  policy,
                  _authenticationType,
                  IncomingChapUser,
                  IncomingChapSecret,
                  OutgoingChapUser,
                  OutgoingChapSecret
                  ));
            }
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
         {
            // A VimException from the service is reported through the error service instead of
            // being thrown, and the returned list is then empty.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         return taskList;
      }
      #endregion

      #region Member variables.
      // Use nullable for parameters with default values
      private int? _tcpPort;
      /// <summary>
      /// Null means the parameter was not bound; the property setters are the only code that writes
      /// these fields.
      /// </summary>
      private VsanIscsiTargetAuthenticationType? _authenticationType;
      #endregion
   }
}
