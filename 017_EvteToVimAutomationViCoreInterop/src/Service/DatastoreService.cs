/*
 * Declares datastore browsing and file operations that refer to datastores, datacenters and
 * browsers by string ids and paths. Listing calls return lists of DatastoreItemInterop. Delete,
 * copy, move, upload and download return a TaskInterop. GetDatacenter and GetDatastoreBrowserId
 * turn a datastore id into its datacenter object and its browser id, which are the kinds of
 * identifiers the other calls take.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public interface DatastoreService
   {
      List<DatastoreItemInterop> GetDatastoreItemList(string datastoreBrowser,
                                                      string path, bool recurse,
                                                      string filter);
      /// <summary>
      /// Adds an array of DatastoreItemType values to the path, recurse and filter inputs of the
      /// overload above.
      /// </summary>
      List<DatastoreItemInterop> GetDatastoreItemList(string datastoreBrowser,
                                      string path, DatastoreItemType[] itemType,
                                      bool recurse, string filter);
      /// <summary>
      /// Deleting needs both the datacenter uid and the browser uid together with the path.
      /// </summary>
      TaskInterop DeleteDatastoreItem(string datacenterUid,
                                 string datastoreBrowserUid, string path);

      /// <summary>
      /// Because of params, a caller can pass zero, one or many datastores in a single call.
      /// </summary>
      List<DatastoreItemInterop> GetDatastoreRootFolder(params EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement.DatastoreInterop[] datastore);

      void CreateDatastoreDirectory(string datacenterUid, string path);

      /// <summary>
      /// Source and destination each carry their own datacenter uid, so the two ends may be in
      /// different datacenters.
      /// </summary>
      TaskInterop CopyDatastoreItem(string sourceDatacenterUid, string sourcePath,
                                 string destinationDatacenterUid, string destinationPath,
                                 bool force);

      TaskInterop MoveDatastoreItem(string sourceDatacenterUid, string sourcePath,
                                 string destinationDatacenterUid, string destinationPath,
                                 bool force);

      /// <summary>
      /// The replacement overloads for upload and download each add one vSAN disk flag.
      /// </summary>
      [Obsolete(@"Use the overload with isVsanVmdkUpload parameter", false)]
      TaskInterop UploadDatastoreItem(string sourcePath, string destinationDatacenterUid,
                                      string destinationPath);
      TaskInterop UploadDatastoreItem(string sourcePath, string destinationDatacenterUid, 
         string destinationPath, bool isVsanVmdkUpload);

      [Obsolete(@"Use the overload with isVsanVmdkDownload parameter", false)]
      TaskInterop DownloadDatastoreItem(string sourceDatacenterUid, string sourcePath,
                                        string destinationPath);
      TaskInterop DownloadDatastoreItem(string sourceDatacenterUid, string sourcePath,
         string destinationPath, bool isVsanVmdkDownload);

      VIObjectInterop GetDatacenter(string datastoreId);

      string GetDatastoreBrowserId(string datastoreId);

      /// <summary>
      /// Returns one root folder item built from a root path, a name and an id, unlike the params
      /// overload, which returns a list.
      /// </summary>
      DatastoreItemInterop GetDatastoreRootFolder(string datastoreRoot,
                                                  string dataStoreName,
                                                  string datastoreId);
   }
}
