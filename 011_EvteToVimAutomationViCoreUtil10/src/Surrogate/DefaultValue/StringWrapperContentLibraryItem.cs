/*
 * Wraps a string through StringWrapperImpl as a ContentLibraryItem, so it can be passed where an
 * item is expected. The constructor only forwards the string. Every property throws
 * NotImplementedException when read, including the non-nullable DateTime ones.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.ContentLibrary;
using System;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
    internal class StringWrapperContentLibraryItem : StringWrapperImpl, ContentLibraryItem
    {
        public StringWrapperContentLibraryItem(string str) : base(str) { }

        #region ContentLibraryItem and VIObject and VIObjectCore and NamedObject Members
        public decimal SizeGB
        {
            get { throw new NotImplementedException(); }
        }

        public string Description
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// CreationTime and LastWriteTime are non-nullable DateTime, so they have no null to
        /// return, and both throw when read.
        /// </summary>
        public DateTime CreationTime
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime LastWriteTime
        {
            get { throw new NotImplementedException(); }
        }

        public string ItemType
        {
            get { throw new NotImplementedException(); }
        }

        public string ContentVersion
        {
            get { throw new NotImplementedException(); }
        }

        public string Version
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// ContentLibrary returns the library interface that StringWrapperContentLibrary also
        /// implements. Here, though, the getter throws and links to no library.
        /// </summary>
        public ContentLibrary ContentLibrary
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
    }
}
