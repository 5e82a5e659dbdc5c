/*
 * Gives a plain string the KmsCluster interface type so it can be passed where a KmsCluster is
 * expected. The string goes to StringWrapperImpl. Every KmsCluster property and method declared
 * here throws NotImplementedException, so only members inherited from the base class return
 * values.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    using System;

    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Types.V1;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

    /// <summary>
    /// <see cref="KmsCluster"/> object wrapping a string
    /// </summary>
    public class StringWrapperKmsCluster : StringWrapperImpl, KmsCluster
    {
        /// <summary>
        /// The constructor passes the string to the base unchanged and keeps no state of its own.
        /// </summary>
        public StringWrapperKmsCluster(string str) : base(str)
        {   
        }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public object ExtensionData => throw new NotImplementedException();

        /// <summary>
        /// LockUpdates and UnlockUpdates throw as soon as they are called and change nothing.
        /// </summary>
        public void LockUpdates()
        {
            throw new NotImplementedException();
        }

        public void UnlockUpdates()
        {
            throw new NotImplementedException();
        }

        public bool UseAsDefaultKeyProvider => throw new NotImplementedException();

        public string ClientCertificate => throw new NotImplementedException();

        public DateTime? ClientCertificateExpiryDate => throw new NotImplementedException();

        public KmipCertificateInfo ClientCertificateInfo => throw new NotImplementedException();
    }
}
