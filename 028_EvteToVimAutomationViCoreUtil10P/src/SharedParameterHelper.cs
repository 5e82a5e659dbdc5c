/*
 * Parameter checks shared by cmdlets: entity types for host profiles, resolution of relative file
 * paths, and credential handling. TryValidateGuestCredentials first runs
 * TryValidateGuestCmdletsSupport, then may call TryValidateCredential2. That method merges a
 * PSCredential into the separate userName and password refs, prompts through the host UI if the
 * name is still empty, and throws when a mandatory name is still missing.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10Ps.Resources;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
	public static class SharedParameterHelper
	{
		/// <summary>
		/// Throws on the first element that is neither a VMHost nor a Cluster. An empty argument
		/// list passes.
		/// </summary>
		public static void TryValidateVMHostProfileEntity(params InventoryItem[] entity)
		{
			foreach (var e in entity)
			{
				if (!(e is VMHost) && !(e is Cluster))
				{
					throw new ParameterBindingException(
						String.Format(
							Resources.Strings.Core_SharedParameterHelper_TryValidateVMHostProfileEntity_InvalidType,
							e.GetType().Name));
				}
			}
		}

		public static string GetAbsoluteFilePath(PathIntrinsics currentPathLocation, string path)
		{
			// The provided path can be relative
			string absolutePath = path;

			string unresolvedPath;
			// Relative paths are joined to the file-system location rather than the current
			// provider location. Absolute paths are returned as given.
			if (!currentPathLocation.IsPSAbsolute(path, out unresolvedPath))
			{
				string currentPath = currentPathLocation.CurrentFileSystemLocation.Path;
				absolutePath = currentPathLocation.Combine(currentPath, path);
			}

			return absolutePath;
		}

		/// <summary>
		/// Prompting happens only when a UI is supplied and the merged name is empty. An empty name
		/// throws only if mandatory is set. The password is never checked here.
		/// </summary>
		public static void TryValidateCredential2(PSCredential credential,
			ref string userName, ref System.Security.SecureString password, string credentialType,
			bool mandatory, System.Management.Automation.Host.PSHostUserInterface uiToPromptForMissingCredentials)
		{
			MergeCredential(credential, ref userName, ref password, credentialType);
			if (uiToPromptForMissingCredentials != null
				&& String.IsNullOrEmpty(userName))
			{
				// Interactive shell - prompt.
				CommonUtil.PromptForCredential(
					ref userName, ref password, credentialType, uiToPromptForMissingCredentials);
			}

			if (String.IsNullOrEmpty(userName))
			{
				if (mandatory)
				{
					throw ExceptionHelper.NewInvalidArgument(
						"Common_SharedParameterHelper_TryValidateCredential_NoUserName",
						"userName", ResourceHelper.ResourceService, EvteTo.VimAutomation.Sdk.Util10.CommonUtil.CapitalizeInvariant(credentialType));
				}
			}
		}

		/// <summary>
		/// Unlike TryValidateCredential2, this prompts regardless of what userName already holds.
		/// </summary>
		public static void PromptForCredential(ref string userName, ref System.Security.SecureString password,
			string credentialType, System.Management.Automation.Host.PSHostUserInterface uiToPromptForMissingCredentials)
		{
			CommonUtil.PromptForCredential(ref userName, ref password, credentialType, uiToPromptForMissingCredentials);
		}

		/// <summary>
		/// A PSCredential cannot be combined with a non-empty userName or any non-null password.
		/// Leading backslashes are trimmed, so "\admin" becomes "admin". A null credential leaves
		/// both refs untouched.
		/// </summary>
		public static void MergeCredential(PSCredential credential, ref string userName,
			ref System.Security.SecureString password, string credentialType)
		{
			if (credential != null)
			{
				if (!String.IsNullOrEmpty(userName) || password != null)
				{
					throw ExceptionHelper.NewInvalidArgument(
						"Common_SharedParameterHelper_TryValidateCredential_BothCredentiaUserPasswordSpecified",
						null, ResourceHelper.ResourceService, credentialType);
				}

				userName = credential.UserName.TrimStart('\\');
				password = credential.Password;
			}
		}

		public static void TryValidateGuestCredentials(VIAutomation client, PSCredential credential,
			ref string userName, ref System.Security.SecureString password,
			System.Management.Automation.Host.PSHostUserInterface uiToPromptForMissingCredentials)
		{
			bool isVI5Supported = client.ConnectivityService.IsApiVersionSupported(5, 0);

			TryValidateGuestCmdletsSupport(client);

			// With API 5.0 support, credentials are validated only when a credential or a userName
			// is given, and an empty-string name counts as given. Without that support, a guest
			// user name is always mandatory.
			if (!isVI5Supported ||
				isVI5Supported && (credential != null || userName != null))
			{
				SharedParameterHelper.TryValidateCredential2(credential,
					ref userName, ref password, "guest", true, uiToPromptForMissingCredentials);
			}
		}

		public static void TryValidateGuestCmdletsSupport(VIAutomation client)
		{
			if (!client.ConnectivityService.IsApiVersionSupported(5, 0))
			{
				// Any exception from the check is replaced by an invalid-argument error that names
				// PROCESSOR_ARCHITECTURE.
				try
				{
					Util10.SharedParameterHelper.TryVerify32bitArchitecture();
				}
				catch (Exception)
				{
					throw ExceptionHelper.NewInvalidArgument(
						"Util10Ps_SharedParameterHelper_TryValidateGuestCmdletsSupport_UnsupportedArchitecture",
						"PROCESSOR_ARCHITECTURE", ResourceHelper.ResourceService);
				}
			}
		}

		/// <summary>
		/// Both interactive-mode helpers forward to CommonUtil, which holds the actual rules.
		/// </summary>
		public static void AssertInInteractiveMode(System.Management.Automation.Host.PSHostUserInterface hostUi)
		{
			CommonUtil.AssertInInteractiveMode(hostUi);
		}

		public static bool InInteractiveMode(System.Management.Automation.Host.PSHostUserInterface hostUi)
		{
			return CommonUtil.InInteractiveMode(hostUi);
		}
	}
}
