namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   /// <summary>
   /// Encryption inconsistencies reported for disks and hosts; values are implicitly numbered from
   /// zero, so reordering changes their numeric values.
   /// </summary>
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
      ServerCertificatesInconsistent
   }
}
