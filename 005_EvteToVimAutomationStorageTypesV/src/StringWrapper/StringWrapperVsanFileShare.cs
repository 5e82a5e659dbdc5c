/*
 * Lets a bare string be typed as a VsanFileShare, so it fits parameters and variables of that
 * interface. The class keeps no state itself and gives the string to StringWrapperImpl at
 * construction. None of the fifteen getters, from the identifiers through quotas, permissions,
 * policy, domain and host, give a caller any share data.
 */
using System;
using System.Collections;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
    /// <summary>
    /// <see cref="VsanFileShare"/> named by a string given for a parameter; every member throws NotImplementedException.
    /// </summary>
    public class StringWrapperVsanFileShare : StringWrapperImpl, VsanFileShare
    {
        /// <summary>
        /// str goes to the base constructor unchanged; this constructor itself does no check on it.
        /// </summary>
        public StringWrapperVsanFileShare(string str) : base(str) { }

        public string Uid => throw new NotImplementedException();

        public string Id => throw new NotImplementedException();

        public string Name => throw new NotImplementedException();

        public Hashtable Label => throw new NotImplementedException();

        public VsanFileShareNetworkPermission[] FileShareNetworkPermission => throw new NotImplementedException();

        /// <summary>
        /// The nullable type does not help a caller here: reading the property throws, so it cannot
        /// be compared with null to find that no quota is set. SoftQuotaGB and UsedCapacityGB
        /// behave the same way.
        /// </summary>
        public decimal? HardQuotaGB => throw new NotImplementedException();

        public decimal? SoftQuotaGB => throw new NotImplementedException();

        public SpbmStoragePolicy StoragePolicy => throw new NotImplementedException();

        public VsanFileServiceDomain FileServiceDomain => throw new NotImplementedException();

        public Hashtable AccessPoint => throw new NotImplementedException();

        public string IPAddress => throw new NotImplementedException();

        public decimal? UsedCapacityGB => throw new NotImplementedException();

        public string[] VsanObjectUuid => throw new NotImplementedException();

        public VMHost VMHost => throw new NotImplementedException();

        public string ManagingEntity => throw new NotImplementedException();
    }
}
