using System;

namespace EvteTo.VimAutomation.ViCore.Types.V1
{
   /// <summary>
   /// What to do when a server presents a certificate that does not validate.
   /// </summary>
   public enum BadCertificateAction
   {
      Unset,
      Prompt,
      Fail,
      Ignore,
      Warn
   }

   /// <summary>
   /// The user's answer to the invalid certificate prompt.
   /// </summary>
   public enum PromptAction
   {
      Deny,
      AcceptOnce,
      AcceptPermanently,
      PermanentlySaveForAllUsers
   }

   public enum ProxyPolicy
   {
      NoProxy,
      UseSystemProxy
   }

   /// <summary>
   /// The layers a setting can be kept in; combined as flags.
   /// </summary>
   [Flags]
   public enum ConfigurationScope
   {
      None = 0,
      Session = 1,
      User = 2,
      AllUsers = 4
   }
}
