/*
 * Lists the encryption inconsistencies that disk and host health results report. The members are
 * numbered 0 to 9 in declaration order, and the upper-case names below reuse those values, so an
 * EncryptionIssue array never shows which name produced a value.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public enum VsanEncryptionIssueType
   {
      ClientCertificateInconsistent,
      ClientKeyInconsistent,
      DataEncryptionKeyInconsistent,
      DisabledWhenClusterEnabled,
      EnabledWhenClusterDisabled,
      EraseDisksBeforeUseInconsistent,
      HostKeyInconsistent,
      KeyEncryptionKeyInconsistent,
      KmsInfoInconsistent,
      ServerCertificatesInconsistent,

      // Other names the callers use for the same values.
      CLIENTCERT_INCONSISTENT = ClientCertificateInconsistent,
      CLIENTKEY_INCONSISTENT = ClientKeyInconsistent,
      /// <summary>
      /// DISABLED pairs with DisabledWhenClusterEnabled (3), and ENABLED pairs with
      /// EnabledWhenClusterDisabled (4).
      /// </summary>
      DEK_INCONSISTENT = DataEncryptionKeyInconsistent, DISABLED = DisabledWhenClusterEnabled,
      ENABLED = EnabledWhenClusterDisabled,
      ERASEDISK_CONFIG_INCONSISTENT = EraseDisksBeforeUseInconsistent,
      /// <summary>
      /// KEK_INCONSISTENT takes KeyEncryptionKeyInconsistent's value 7. Enum.Parse of either name
      /// gives the same value, and ToString is not guaranteed to pick either one.
      /// </summary>
      HOSTKEY_INCONSISTENT = HostKeyInconsistent, KEK_INCONSISTENT = KeyEncryptionKeyInconsistent,
      KMS_INFO_INCONSISTENT = KmsInfoInconsistent,
      SERVERCERT_INCONSISTENT = ServerCertificatesInconsistent
   }
}
