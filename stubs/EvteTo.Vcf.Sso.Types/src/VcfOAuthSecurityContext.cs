// Stand-in for the maker's VCF SSO types library.
namespace EvteTo.Vcf.Sso.Types
{
   /// <summary>
   /// An OAuth security context that ClientManager.ConnectViServer can sign in with.
   /// </summary>
   public class VcfOAuthSecurityContext
   {
   }
}
