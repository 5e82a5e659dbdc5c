namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan
{
   /// <summary>
   /// Identifies the various operations that modify cluster wide SOFS services.
   /// </summary>
   enum FileServiceOperationType {
      /// <summary>
      /// Values are implicit and positional; inserting or reordering members changes the numbers of
      /// all later ones.
      /// </summary>
      CreateFileShare,
      UpdateFileShare,
      DeleteFileShare,
      DownloadFileServiceOvf,
      CreateFileServiceDomain,
      UpdateFileServiceDomain,
      DeleteFileServiceDomain,
      CreateFileShareSnapshot,
      DeleteFileShareSnapshot,
   }
}
