/*
 * Lets a plain string be passed where a CnsVolume is expected: the constructor hands the string to
 * StringWrapperImpl, and every property and method declared here throws NotImplementedException.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    public class StringWrapperCnsVolume : StringWrapperImpl, CnsVolume
    {
        /// <summary>
        /// The string goes only to the base constructor; no member of this class reads it.
        /// </summary>
        public StringWrapperCnsVolume(string str) : base(str) { }

        /// <summary>
        /// The identity members Uid, Id, Name and ExtensionData throw like the rest, so code
        /// receiving this object must not read them.
        /// </summary>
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

        #region CnsVolume

        public Datastore Datastore
        {
            get { throw new NotImplementedException(); }
        }

        public string HealthStatus
        {
            get { throw new NotImplementedException(); }
        }

        public SpbmComplianceStatusType? ComplianceStatus
        {
            get { throw new NotImplementedException(); }
        }

        public long? CapacityMB
        {
            get { throw new NotImplementedException(); }
        }

        public CnsVolumeMetadata Metadata
        {
            get { throw new NotImplementedException(); }
        }

        public CnsVolumeType CnsVolumeType
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// LockUpdates and UnlockUpdates throw as well, so calling them on this type fails instead
        /// of doing nothing.
        /// </summary>
        public void LockUpdates()
        {
            throw new NotImplementedException();
        }

        public void UnlockUpdates()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
