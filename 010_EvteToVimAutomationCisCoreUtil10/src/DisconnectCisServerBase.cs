/*
 * Disconnect cmdlet logic for CIS servers. GetMoListFromCmdletParameter passes the -Server values
 * on as a non-scalar list, and DoWork turns them into disconnect targets. When that list is null,
 * DoWork falls back to the session's default servers, which must hold exactly one entry. Each
 * connected target is confirmed through ShouldProcess and then disconnected by the client manager.
 * It is dropped from the default servers variable once its RefCount reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VMS = EvteTo.VimAutomation.Sdk;
using VMU = EvteTo.VimAutomation.Sdk.Util10;
using VMUPS = EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   /// <summary>
   /// Derived classes supply Force, ClientManager and DefaultCisServersVariableName, while Server
   /// gets its parameter attributes here.
   /// </summary>
   public abstract class DisconnectCisServerBase : BaseCmdlet
   {
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [VMUPS.BaseCmdlet.ObnArgumentTransformation(typeof(CisServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      [Parameter]
      public abstract SwitchParameter Force { get; set; }

      #region Overrides of CmdletWithObnParameterBase<CisServerInterop>

      protected override void GetMoListFromCmdletParameter(out IList<Sdk.Interop.V1.VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isScalarCmdlet)
      {
         // The Server values are converted to VIObjectCoreInterop and reported under the parameter
         // name "Server" as a multi-valued input.
         moList = VMU.MoHelper.ConvertToVersion<VMS.Interop.V1.VIObjectCoreInterop>(this.Server);
         parameterName = "Server";
         isScalarCmdlet = false;
      }

      protected override List<TaskInterop> DoWork(VIConnection connection,
                                             List<VMS.Interop.V1.VIObjectCoreInterop> moList)
      {
         List<CisServerInterop> connectionTargetList = new List<CisServerInterop>();

         // With no objects given, the targets come from the session's default servers variable
         // instead.
         if (moList == null)
         {
            // get all connections

            CisServerInterop[] array = this.SessionUtil.ConnectionManager.GetDefaultSeversFromPSVariable(this.SessionState).Cast<VMS.Interop.VersionedObjectInterop>(
               ).Select(server => server.ConvertToVersion<CisServerInterop>()).ToArray();

            // For example, one default server is disconnected implicitly, but two defaults raise
            // the "server not specified" terminating error, so the user must name one.
            if (array.Length == 1)
            {
               // single server
               connectionTargetList.AddRange(array);
            }
            else if (array.Length > 0)
            {
               throw VMU.ErrorHandling.ExceptionHelper.MakeDistributedTerminatingError<VimException>(new CisException(
                  "DisconnectCisServer_ProcessRecordErrorHandled_ServerNotSpecified",
                  ErrorCategory.InvalidOperation,
                  Strings.DisconnectCisServer_ProcessRecordErrorHandled_ServerNotSpecified,
                  VimExceptionSeverity.SystemError
                  ));
            }
            else
            {
               // An empty default list means there is no connection to disconnect.
               throw new CisException(
                  "DisconnectCisServer_ProcessRecordErrorHandled_NotConnectedError",
                  ErrorCategory.InvalidOperation,
                  Strings.DisconnectCisServer_ProcessRecordErrorHandled_NotConnectedError,
                  VimExceptionSeverity.SystemError
                     );
            }

         }
         else
         {
            // get all connections to disconnect
            connectionTargetList.AddRange(moList.Cast<CisServerInterop>());
         }

         foreach (var cisServer in connectionTargetList)
         {
            // An already disconnected server yields a non-terminating error, and the loop
            // continues with the next target.
            if (!cisServer.IsConnected)
            {
               this._messageHelper.WriteNonTerminatingError(new CisException(
                        "DisconnectCisServer_ProcessRecordErrorHandled_ServerNotConnected",
                        ErrorCategory.ObjectNotFound,
                        string.Format(
                        Strings.DisconnectCisServer_ProcessRecordErrorHandled_ServerNotConnected,
                        cisServer.Name),
                        VimExceptionSeverity.SystemError,
                        cisServer));
            }
            else
            {
               // If the user declines the confirmation prompt, both the disconnect and the
               // default-list cleanup are skipped for this server.
               bool disconnectServer = this.ShouldProcess(
                  String.Format(Strings.DisconnectCisServer_ProcessRecordErrorHandled_ConfirmationMessage, cisServer.User, cisServer.Name, cisServer.Port),
                  Strings.DisconnectCisServer_OperationName);
               if (disconnectServer)
               {
                  try
                  {
                     this.ClientManager.DisconnectCisServer(cisServer, this.Force);
                  }
                  catch (CisException e)
                  {
                     // A CisException from the disconnect is reported without ending the loop, and
                     // the RefCount check below still runs.
                     this.WriteNonTerminatingEventToUi(e);
                  }
                  // A server that still has references is kept in the default list, so other users
                  // of the same connection can still reach it.
                  if (cisServer.RefCount == 0)
                  {
                     // no more connections to this server - remove it from the default servers list.
                     this.SessionUtil.ConnectionManager.RemoveServerFromDefaultServersPSVariables(cisServer,
                        this.SessionState, this.Host);
                  }
               }
            }
         }
         // No tasks are returned, so results reach the user only as errors and default-list
         // changes.
         return new List<TaskInterop>();
      }

      #endregion
   }

}
