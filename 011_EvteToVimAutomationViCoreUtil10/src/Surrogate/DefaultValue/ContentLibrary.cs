/*
 * Defines two internal types that carry a string through the StringWrapperImpl base while also
 * implementing the ContentLibrary and LocalContentLibrary interfaces. This lets a plain string be
 * passed wherever either library type is expected. Each constructor only forwards its string to
 * the base class. Every property in both classes throws NotImplementedException when read, so
 * callers can use only what the classes inherit from StringWrapperImpl. The two classes share no
 * state.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using System;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
    #region ContentLibrary
    /// <summary>
    /// Surrogates StringWrapper for ContentLibrary class.
    /// </summary>
    internal class StringWrapperContentLibrary : StringWrapperImpl, ContentLibrary
    {
        /// <summary>
        /// Passes str straight to the StringWrapperImpl constructor and sets no field of its own,
        /// so none of the members below have data to return.
        /// </summary>
        public StringWrapperContentLibrary(string str) : base(str) { }

        #region ContentLibrary and VIObject and VIObjectCore and NamedObject Members
        /// <summary>
        /// Reading CreateDate, or any other member in this region, throws NotImplementedException,
        /// even though its nullable type could otherwise report null.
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

        /// <summary>
        /// Datastore throws like its neighbours, so code that goes from a library to its datastore
        /// fails on this wrapper rather than getting null.
        /// </summary>
        public Datastore Datastore
        {
            get { throw new NotImplementedException(); }
        }

        public ContentLibraryType Type
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Id, Name and Uid belong to the VIObject, VIObjectCore and NamedObject interfaces named
        /// in the region, and they also throw; none of them returns the wrapped string.
        /// </summary>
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
        #endregion
    }
    #endregion ContentLibrary
    #region LocalContentLibrary
    /// <summary>
    /// Surrogates StringWrapper for LocalContentLibrary class.
    /// </summary>
    internal class StringWrapperLocalContentLibrary : StringWrapperImpl, LocalContentLibrary
    {
        /// <summary>
        /// Follows the same pattern as StringWrapperContentLibrary, and the string goes only to the
        /// base. It derives from StringWrapperImpl rather than from StringWrapperContentLibrary,
        /// which is why every ContentLibrary member is declared again below.
        /// </summary>
        public StringWrapperLocalContentLibrary(string str) : base(str) { }

        #region LocalContentLibrary and ContentLibrary and VIObject and VIObjectCore and NamedObject Members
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
        #endregion
        #region LibraryModel

        /// <summary>
        /// The LibraryModel members are the ones LocalContentLibrary requires beyond
        /// ContentLibrary, since the other class compiles without them. Their bool getters throw
        /// when read and never return false.
        /// </summary>
        public bool AuthenticationEnabled
        {
            get { throw new NotImplementedException(); }
        }

        public bool Published
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// PublishUrl throws as well, so this wrapper produces no Uri, not even null.
        /// </summary>
        public Uri PublishUrl
        {
            get { throw new NotImplementedException(); }
        }

        public bool PersistJson
        {
            get { throw new NotImplementedException(); }
        }

        public bool OptimizeRemotePublishing
        {
            get { throw new NotImplementedException(); }
        }

        #endregion
    }
    #endregion LocalContentLibrary
}
