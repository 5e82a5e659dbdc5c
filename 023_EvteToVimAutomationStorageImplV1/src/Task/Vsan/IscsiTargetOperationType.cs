namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan
{
   /// <summary>
   /// Identifies the various operations that modify iSCSI targets.
   /// </summary>
   enum IscsiTargetOperationType {
      /// <summary>
      /// CreateIscsiTarget is zero, the default for an uninitialized field of this type.
      /// </summary>
      CreateIscsiTarget,
      UpdateIscsiTarget,
      DeleteIscsiTarget,
      CreateIscsiLun,
      UpdateIscsiLun,
      DeleteIscsiLun
   }
}
