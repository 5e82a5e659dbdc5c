/*
 * Gives a string the shape of a SubscribedContentLibrary: the constructor forwards it to
 * StringWrapperImpl, and the class keeps no state of its own. Every property throws
 * NotImplementedException on read, whether it holds subscription settings, dates, the Datastore or
 * the identity members Id, Name and Uid.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperSubscribedContentLibrary : StringWrapperImpl, SubscribedContentLibrary
   {
      public StringWrapperSubscribedContentLibrary(string str) : base(str)
      {
      }

      /// <summary>
      /// The three bool flags throw rather than defaulting to false, so a wrapped library reports
      /// neither enabled nor disabled authentication, automatic sync or on-demand download.
      /// </summary>
      public bool AuthenticationEnabled
      {
         get { throw new NotImplementedException(); }
      }
      public bool AutomaticSync
      {
         get { throw new NotImplementedException(); }
      }
      public bool DownloadContentOnDemand
      {
         get { throw new NotImplementedException(); }
      }
      public Uri SubscriptionUri
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// The nullable dates throw instead of returning null, so "never created", "never updated" or
      /// "never synced" cannot be read from a wrapped library.
      /// </summary>
      public DateTime? CreateDate
      {
         get { throw new NotImplementedException(); }
      }
      public DateTime? UpdateDate
      {
         get { throw new NotImplementedException(); }
      }
      public string Description
      {
         get { throw new NotImplementedException(); }
      }
      public DateTime? SyncDate
      {
         get { throw new NotImplementedException(); }
      }
      public string Version
      {
         get { throw new NotImplementedException(); }
      }
      public Datastore Datastore
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Type throws as well, so a wrapped library cannot be classified by ContentLibraryType.
      /// </summary>
      public ContentLibraryType Type
      {
         get { throw new NotImplementedException(); }
      }
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      public string Name
      {
         get { throw new NotImplementedException(); }
      }
      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
   }
}
