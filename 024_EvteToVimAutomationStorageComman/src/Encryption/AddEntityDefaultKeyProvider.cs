using System;
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption {
	#region Add-EntityDefaultKeyProvider

	/// <summary>
	/// <para type="description">The Add-EntityDefaultKeyProvider cmdlet assigns a key provider as the default key provider of the given clusters or folders.</para>
	/// </summary>
	[Cmdlet(VerbsCommon.Add, "EntityDefaultKeyProvider", DefaultParameterSetName = "Default",
	SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium)]
	[OutputType(typeof(KeyProvider))]
	public class AddEntityDefaultKeyProvider : StorageCmdletBase {
		#region Parameters
		/// <summary>
		/// Specifies the key provider instance to be assigned.
		/// </summary>
		[Parameter(Position = 0, ValueFromPipeline = true)]
		[Alias("KmsCluster")]
		[ValidateNotNullOrEmpty]
		[ViParameter(Mandatory = true)]
		[ObnArgumentTransformation(new[] { typeof(KeyProvider) })]
		public KeyProvider KeyProvider {
			get;
			set;
		}

		/// <summary>
		/// Specifies the VC entity type and entityMoRef. For now only Cluster and Folder are valid entityMoRef.
		/// </summary>
		[Parameter(Position = 1, ValueFromPipeline = false)]
		[ValidateNotNullOrEmpty]
		[ViParameter(Mandatory = true)]
		[ObnArgumentTransformation(new[] { typeof(Cluster), typeof(Folder) })]
		public VIObject[] Entity {
			get;
			set;
		}
		/// <summary>
		///  Optional parameter. Vcenter server that will be used when searching for the given object. If more than one connection is present in the $global:DefaultVIServers, then Server parameter is mandatory.
		/// </summary>
		[Parameter]
		[ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
		public VIServer[] Server {
			get;
			set;
		}

		#endregion
		#region Cmdlet implementation

		/// <summary>
		///  Collects the managed objects to process from the cmdlet parameters.
		/// </summary>
		protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly) {
			moList = Entity.ConvertToVersion<VIObjectCoreInterop>();
			parameterName = "Entity";
			isServerParameterObnOnly = false;
		}

		/// <summary>
		/// Writes the given object to the output pipeline.
		/// </summary>
		/// <param name="obj">Object to return</param>
		public void WriteOutput(object obj) {
			WriteObject(obj);
		}

		#endregion

		#region Worker Logic 
		/// <summary>
		/// Implements cmdlet main functionality.
		/// </summary>
		/// <param name="client">StorageClient</param>
		/// <param name="moList">List of objects to process</param>
		protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList) {
			String target_action = null;
			String should_process_string = null;
			// Only entities the user confirms are collected, and then all of them are sent
			// together in one service call.
			List<VIObject> actions = new List<VIObject>();
			// The message format is loaded once, outside the loop, and reused for every entity.
			string shouldProcessMessageFormat = ResourceHelper.ResourceService.GetString("Encryption_AddEntityDefaultKeyProvider_DoWork_ShouldProcessMessage");
			foreach (VIObjectCoreInterop mo in moList) {
				// A direct cast: each entity must be a VIObject, and the Entity transformation
				// allows only Cluster or Folder.
				VIObject vmc = (VIObject)mo;
				target_action = string.Format(
					Resources.Strings.Encryption_AddEntityDefaultKeyProvider_DoWork_ActionMessage,
					KeyProvider.Name, vmc.Name);
				// target_action is shown under WhatIf and should_process_string is shown in the
				// confirmation prompt; both take the provider name first and the entity name
				// second.
				should_process_string = string.Format(shouldProcessMessageFormat, KeyProvider.Name, vmc.Name);
				if (ShouldProcess(
						target_action,
						should_process_string,
						Resources.Strings.Cmdlet_DoWork_ActionCaption)) {
					actions.Add(vmc);
				}
			}
			// If no entity was confirmed, the service is never called and nothing is written.
			if (actions.Count > 0) {
				try {
					var result = client.EncryptionService.AddEntityDefaultKeyProvider(KeyProvider, actions.ToArray());
					// A null result writes nothing, and a VimException is passed to the error
					// service.
					if (result != null) {
						WriteOutput(result);
					}
				} catch (VimException.VimException vimException) {
					CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
				}
			}

			return null;
		}
		#endregion
	}
	#endregion
}
