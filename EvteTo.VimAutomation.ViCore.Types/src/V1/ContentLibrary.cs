/*
 * Declares content libraries and their items. LocalContentLibrary adds publishing settings and
 * SubscribedContentLibrary adds subscription settings. Both redeclare the base library's members
 * with the same names and types, which hides the base members, and one public property of each
 * name satisfies both declarations.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary
{
   public interface ContentLibrary : VIObject
   {
      DateTime? CreateDate { get; }

      DateTime? UpdateDate { get; }

      string Description { get; }

      DateTime? SyncDate { get; }

      string Version { get; }

      V1.DatastoreManagement.Datastore Datastore { get; }

      ContentLibraryType Type { get; }
   }

   public interface ContentLibraryItem : VIObject
   {
      /// <summary>
      /// Size is a decimal in gigabytes.
      /// </summary>
      decimal SizeGB { get; }

      string Description { get; }

      DateTime CreationTime { get; }

      DateTime LastWriteTime { get; }

      string ItemType { get; }

      string ContentVersion { get; }

      string Version { get; }

      /// <summary>
      /// Each item points back to the library that holds it.
      /// </summary>
      ContentLibrary ContentLibrary { get; }
   }

   public enum ContentLibraryType
   {
   }

   public interface LocalContentLibrary : ContentLibrary
   {
      DateTime? CreateDate { get; }

      DateTime? UpdateDate { get; }

      string Description { get; }

      DateTime? SyncDate { get; }

      string Version { get; }

      V1.DatastoreManagement.Datastore Datastore { get; }

      ContentLibraryType Type { get; }

      /// <summary>
      /// Together with Published and PublishUrl, this describes how the library is offered to
      /// subscribers.
      /// </summary>
      bool AuthenticationEnabled { get; }

      bool Published { get; }

      Uri PublishUrl { get; }

      bool PersistJson { get; }

      bool OptimizeRemotePublishing { get; }
   }

   public interface SubscribedContentLibrary : ContentLibrary
   {
      bool AuthenticationEnabled { get; }

      bool AutomaticSync { get; }

      bool DownloadContentOnDemand { get; }

      /// <summary>
      /// The address the library subscribes to; AutomaticSync and DownloadContentOnDemand govern
      /// how content arrives from it.
      /// </summary>
      Uri SubscriptionUri { get; }

      DateTime? CreateDate { get; }

      DateTime? UpdateDate { get; }

      string Description { get; }

      DateTime? SyncDate { get; }

      string Version { get; }

      V1.DatastoreManagement.Datastore Datastore { get; }

      ContentLibraryType Type { get; }
   }
}
