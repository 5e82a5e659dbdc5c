using System.Security;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;

namespace EvteTo.VimAutomation.Vmc.Types.V1
{
   /// <summary>
   /// A connection to the VMC service, signed in to one organization.
   /// </summary>
   public interface VmcServer : CisServer
   {
      string OrganizationId { get; }

      SecureString GetAccessToken();
   }

   /// <summary>
   /// How a <see cref="VcsOAuthSecurityContext"/> got its tokens.
   /// </summary>
   public enum VcsOAuthSecurityContextType
   {
      ApiToken,
      Interactive,
      ClientSecret
   }

   /// <summary>
   /// An OAuth2 security context issued by the cloud services sign-in (CSP).
   /// </summary>
   public interface VcsOAuthSecurityContext : OAuth2SecurityContext
   {
      string VcsServer { get; }

      VcsOAuthSecurityContextType Type { get; }

      string ApiTokenPreview { get; }

      string AppId { get; }
   }

   /// <summary>
   /// The shape of an SDDC; MULTI_NODE and SINGLE_NODE are the names New-VmcSddc picks by host count.
   /// </summary>
   public enum SddcType
   {
      Default,
      OneNode,
      Null,
      OneNodeSddc = OneNode,
      SINGLE_NODE = OneNode,
      MULTI_NODE = Default
   }

   public enum VmcProvider
   {
      Unknown,
      AWS
   }
}
