/*
 * Wraps a string as a ViCore KeyProvider: the string goes to the StringWrapperImpl constructor,
 * and each member declared here throws NotImplementedException when accessed.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// KeyProvider needs no qualification because its Security namespace is imported; it is also
    /// the type of KeyManagementServer.KeyProvider, so an instance of this class fits where that
    /// property's type is expected.
    /// </summary>
    public class StringWrapperKeyProvider : StringWrapperImpl, KeyProvider
    {
        public StringWrapperKeyProvider(string str) : base(str) { }

        public string Uid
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

        public object ExtensionData
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// LockUpdates and UnlockUpdates throw too, so callers cannot bracket edits on this object.
        /// </summary>
        public void LockUpdates()
        {
            throw new NotImplementedException();
        }

        public void UnlockUpdates()
        {
            throw new NotImplementedException();
        }

        #region KeyProvider

        public bool UseAsDefaultKeyProvider
        {
            get { throw new NotImplementedException(); }
        }

        public bool DefaultForSystem
        {
            get { throw new NotImplementedException(); }
        }

        public string ClientCertificate
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime? ClientCertificateExpiryDate
        {
            get { throw new NotImplementedException(); }
        }

        public KmipCertificateInfo ClientCertificateInfo
        {
            get { throw new NotImplementedException(); }
        }

        public VIObject[] DefaultForEntity
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// IsRegistered and IsActive are nullable in the interface, yet here they return neither
        /// null nor a value; each read throws.
        /// </summary>
        public bool? IsRegistered
        {
            get { throw new NotImplementedException(); }
        }

        public bool? IsActive
        {
            get { throw new NotImplementedException(); }
        }

        public KeyProviderType Type
        {
            get { throw new NotImplementedException(); }
        }

        public KeyProviderConstraint Constraint
        {
            get { throw new NotImplementedException(); }
        }
        #endregion
    }
}
