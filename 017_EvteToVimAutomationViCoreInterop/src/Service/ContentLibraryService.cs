/*
 * Declares what callers can do with content libraries and their items: look them up, create them,
 * change them, sync or evict them, copy them, export them and remove them. Libraries come in a
 * local and a subscribed variant, and each has its own create and update overloads. Lookups return
 * interop wrappers, either one by id or a sequence filtered by ids, names, item types or
 * libraries. Calls that create, update or export items return a TaskInterop rather than the
 * finished item. Many item overloads are Obsolete with the error flag set to false, so calls to
 * them still compile with only a warning.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// An implementer must still provide every overload, the obsolete ones included, because an
   /// attribute on an interface member does not take it out of the contract.
   /// </summary>
   public interface ContentLibraryService
   {
      ContentLibraryItemInterop GetContentLibraryItemById(string itemId);

      IEnumerable<ContentLibraryItemInterop> GetContentLibraryItemStream(string[] id);

      /// <summary>
      /// Filters by name and item type, both given as arrays, instead of the id filter of the
      /// overload above.
      /// </summary>
      IEnumerable<ContentLibraryItemInterop> GetContentLibraryItemStream(string[] name, string[] itemType);

      /// <summary>
      /// Takes the same name and item type filters and also limits the search to the given
      /// libraries.
      /// </summary>
      IEnumerable<ContentLibraryItemInterop> GetContentLibraryItemStream(string[] name, string[] itemType,
         IEnumerable<ContentLibraryInterop> libraries);

      ContentLibraryInterop GetContentLibraryById(string libraryId);
      IEnumerable<ContentLibraryInterop> GetContentLibraries(string[] id);
      /// <summary>
      /// Takes a name filter plus separate local and subscribed flags, one for each library kind
      /// that the create and update overloads declare.
      /// </summary>
      IEnumerable<ContentLibraryInterop> GetContentLibraries(string[] name, bool local, bool subscribed);

      void RemoveContentLibrary(ContentLibraryInterop contentLibrary);
      /// <summary>
      /// The nullable booleans give each setting a third value, null, besides true and false,
      /// unlike the plain bool flags of NewContentLibrary. The method takes both a current password
      /// and a new one, each as a SecureString.
      /// </summary>
      ContentLibraryInterop SetContentLibrary(LocalContentLibraryInterop library, string name,
          string description, bool? published, bool? disableAuthentication, System.Security.SecureString currentPassword,
          System.Security.SecureString password, bool? persistJson);

      /// <summary>
      /// The subscribed variant takes a subscription URL and an SSL thumbprint, and it takes a
      /// single password with no current password.
      /// </summary>
      ContentLibraryInterop SetContentLibrary(SubscribedContentLibraryInterop library, string name,
          string description, string subscriptionUrl, string sslThumbprint, bool? disableAuthentication,
          System.Security.SecureString password, bool? automaticSync, bool? onDemand);

      /// <summary>
      /// Sync and evict both accept only a subscribed library and return a ContentLibraryInterop.
      /// </summary>
      ContentLibraryInterop SyncSubscribedContentLibrary(SubscribedContentLibraryInterop library);
      ContentLibraryInterop EvictSubscribedContentLibrary(SubscribedContentLibraryInterop library);

      /// <summary>
      /// C# cannot overload on return type alone, so the two NewContentLibrary methods differ in
      /// their parameters. This one takes published and the optional flags and returns a
      /// LocalContentLibraryInterop.
      /// </summary>
      LocalContentLibraryInterop NewContentLibrary(string name, string description, 
         EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement.DatastoreInterop datastoreInterop, 
         System.Security.SecureString password, bool published, bool? optimizeRemotePublishing, bool? persistJson);

      /// <summary>
      /// This one takes a subscription URL, a thumbprint and the sync flags and returns a
      /// SubscribedContentLibraryInterop.
      /// </summary>
      SubscribedContentLibraryInterop NewContentLibrary(string name, string description,
         EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement.DatastoreInterop datastoreInterop, string subscriptionUrl, string sslThumbprint,
         System.Security.SecureString password, bool automaticSync, bool onDemand);

      void RemoveContentLibraryItem(ContentLibraryItemInterop item);
      ContentLibraryItemInterop CopyContentLibraryItem(ContentLibraryItemInterop item,
         string name, string description, ContentLibraryInterop destinationLibrary);

      /// <summary>
      /// The overwrite flag goes to the export along with the target path. The result is a task,
      /// not the exported file.
      /// </summary>
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop ExportContentLibraryItem(
         ContentLibraryItemInterop item, string path, bool overwrite);

      /// <summary>
      /// The file-based NewContentLibraryItem overloads form a chain: each newer one adds a
      /// parameter, first the item type and then the OVF certificate check flag.
      /// </summary>
      [Obsolete(@"Use the overload that takes an ItemType parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string[] files);

      [Obsolete(@"Use the overload that takes a DisableOvfCertificateChecks parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string[] files, string itemType);

      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string[] files, string itemType, bool? disableOvfCertificateChecks);

      [Obsolete(@"Use the overload that takes an ItemType parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(
              EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string uri, string filename, string sslThumbprint);

      [Obsolete(@"Use the overload that takes a DisableOvfCertificateChecks parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(
              EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string uri, string filename, string sslThumbprint, string itemType);

      /// <summary>
      /// Takes a single uri and filename. The replacement at the next overload takes both as
      /// arrays.
      /// </summary>
      [Obsolete(@"Use the overload that Uri and FileName as array.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(
              EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
              string name, string notes, string uri, string filename, string sslThumbprint, string itemType, bool? disableOvfCertificateChecks);

      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(
         EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary.LocalContentLibrary contentLibrary,
         string name, string notes, string[] uri, string[] filename, string sslThumbprint, string itemType, bool? disableOvfCertificateChecks);

      /// <summary>
      /// Creates an item from a virtual machine and takes placement inputs as well: a container
      /// location, a datastore, a storage policy and an inventory folder.
      /// </summary>
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(
         EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary.ContentLibraryInterop contentLibrary, string name, string notes,
         EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VirtualMachineInterop vm,
         EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VIContainerInterop location,
         EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement.DatastoreInterop datastore,
         EvteTo.VimAutomation.ViCore.Interop.V1.Storage.StoragePolicyInterop storagePolicy,
         EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.FolderContainerInterop inventoryLocation);

      /// <summary>
      /// Takes any inventory item as the source instead of a virtual machine with placement
      /// details.
      /// </summary>
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop NewContentLibraryItem(EvteTo.VimAutomation.ViCore.Interop.V1.ContentLibrary.ContentLibraryInterop contentLibrary,
         string name, string notes, EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.InventoryItemInterop sourceEntity);

      /// <summary>
      /// The SetContentLibraryItem overloads follow the same chain as the create overloads and add
      /// clearExistingFiles from the second one on.
      /// </summary>
      [Obsolete(@"Use the overload that takes an ItemType parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string[] files);

      [Obsolete(@"Use the overload that takes an ItemType parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string[] files, bool clearExistingFiles);

      [Obsolete(@"Use the overload that takes a DisableOvfCertificateChecks parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string[] files, bool clearExistingFiles, string itemType);

      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string[] files, bool clearExistingFiles, string itemType, bool? disableOvfCertificateChecks);

      [Obsolete(@"Use the overload that takes an ItemType parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string uri, string filename, string sslThumbprint, bool clearExistingFiles);

      [Obsolete(@"Use the overload that takes a DisableOvfCertificateChecks parameter.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string uri, string filename, string sslThumbprint, bool clearExistingFiles, string itemType);

      [Obsolete(@"Use the overload that takes Uri and FileName as arrays.", false)]
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string uri, string filename, string sslThumbprint, bool clearExistingFiles, string itemType, bool? disableOvfCertificateChecks);

      /// <summary>
      /// This is the array form of uri and filename that the obsolete single-string overload points
      /// to.
      /// </summary>
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
              ContentLibraryItemInterop item, string name, string notes, string[] uri, string[] filename, string sslThumbprint, bool clearExistingFiles, string itemType, bool? disableOvfCertificateChecks);

      /// <summary>
      /// Updates an item from an inventory entity and takes no name, notes or file inputs.
      /// </summary>
      EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop SetContentLibraryItem(
         ContentLibraryItemInterop contentLibraryItem, EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.InventoryItemInterop sourceEntity);
   }
}
