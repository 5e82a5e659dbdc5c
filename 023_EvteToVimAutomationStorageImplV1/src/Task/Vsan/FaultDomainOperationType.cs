namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan
{
   /// <summary>
   /// Identifies the various operations that modify fault domains.
   /// </summary>
   enum FaultDomainOperationType {
      /// <summary>
      /// Implicit values start at zero, so Create is the default value.
      /// </summary>
      Create,
      Update,
      Delete
   }
}
