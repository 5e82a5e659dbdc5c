/*
 * Declares a credential prompt for one connection; ref parameters let implementers replace the
 * given user name and password.
 */
using System.Security;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public interface UserPrompt
   {
      void PromptForCredential(string connectionId,
                               string credentialType,
                               ref string userName,
                               ref SecureString password);
   }
}
