namespace EvteTo.Vsan.Views {
    /// <summary>
    /// Every member has an explicit number, so reordering members keeps their integer values, while
    /// renumbering one changes what any stored or cast integer maps to. Here default(T) and an
    /// uninitialized field read as cgcontainsunpromotedobjects (0), not unknown (3).
    /// </summary>
    public enum VsanObjectDataProtectionHealthState {
        cgcontainsunpromotedobjects = 0,
        multiplecgsforpe = 1,
        retentionfailures = 2,
        unknown = 3,
        cgobjectnotavailable = 4,
        archivetargetnotconfigured = 5,
        protectionok = 6,
        fullsyncinprogress = 7,
        localstorageusageexceededthreshold = 8,
        notconfigured = 9,
        invalidprotectionconfiguration = 10,
        vmquiescingfailed = 11,
        archivestorenospace = 12,
        archivestoreinaccessible = 13,
    }
    
    /// <summary>
    /// A zero default resolves to noncompliant, because the unknown case is 3.
    /// </summary>
    public enum VsanObjectHealthComplianceLevel {
        noncompliant = 0,
        remoteAccessible = 1,
        compliant = 2,
        VsanObjectHealthComplianceLevel_Unknown = 3,
        inaccessible = 4,
    }
    
    public enum VsanObjectHealthIncomplianceReason {
        othernoncompliant = 0,
        VsanObjectHealthIncomplianceReason_Unknown = 1,
        reducedavailabilitywithnodurability = 2,
        reducedavailabilitywithdurability = 3,
    }
    
    /// <summary>
    /// Here the unknown member is 0, so default(T) is the unknown case rather than failed or
    /// pending.
    /// </summary>
    public enum VsanObjectHealthPolicyApplicationState {
        VsanObjectHealthPolicyApplicationState_Unknown = 0,
        failed = 1,
        pending = 2,
    }
    
    public enum VsanObjectHealthRebuildState {
        activerebuild = 0,
        VsanObjectHealthRebuildState_Unknown = 1,
        scheduledrebuild = 2,
        pausedrebuild = 3,
        norebuild = 4,
    }
    
    /// <summary>
    /// v2 is 0 and v1 is 1, so default(T) is v2 and numeric order runs opposite to version order.
    /// </summary>
    public enum VsanObjectHealthVersion {
        v2 = 0,
        v1 = 1,
        VsanObjectHealthVersion_Unknown = 2,
    }
    
    /// <summary>
    /// Numbers do not group by meaning: the reducedavailability states sit at 4, 6, 11, 12, 13 and
    /// 14, so a numeric range check cannot pick out one family of states.
    /// </summary>
    public enum VsanObjectHealthVsanObjectHealthState {
        nonavailabilityrelatedreconfig = 0,
        healthy = 1,
        nonavailabilityrelatedincompliancewithpausedrebuild = 2,
        nonavailabilityrelatedincompliancewithpolicypendingfailed = 3,
        reducedavailabilitywithactiverebuild = 4,
        datamove = 5,
        reducedavailabilitywithpolicypending = 6,
        remoteAccessible = 7,
        nonavailabilityrelatedincompliancewithpolicypending = 8,
        inaccessible = 9,
        VsanObjectHealthState_Unknown = 10,
        reducedavailabilitywithpolicypendingfailed = 11,
        reducedavailabilitywithnorebuilddelaytimer = 12,
        reducedavailabilitywithnorebuild = 13,
        reducedavailabilitywithpausedrebuild = 14,
        nonavailabilityrelatedincompliance = 15,
    }
    
    public enum VsanObjectSpaceSummaryVsanObjectTypeEnum {
        hbrDisk = 0,
        vmem = 1,
        statsdb = 2,
        fileServiceRoot = 3,
        attachedCnsVolFile = 4,
        hbrPersist = 5,
        other = 6,
        physicalTransientSpace = 7,
        slackSpaceCapRequiredForHost = 8,
        transientSpace = 9,
        cnsVolFile = 10,
        spaceUnderDedupConsideration = 11,
        dedupOverhead = 12,
        vmswap = 13,
        fileShare = 14,
        fileSystemOverhead = 15,
        minSpaceRequiredForVsanOp = 16,
        improvedVirtualDisk = 17,
        attachedCnsVolBlock = 18,
        vdisk = 19,
        hostRebuildCapacity = 20,
        iscsiLun = 21,
        /// <summary>
        /// The @ prefix lets a C# keyword serve as a member name; ToString and Enum.Parse use the
        /// bare text, so "extension" maps to 22 and "namespace" to 29.
        /// </summary>
        @extension = 22,
        hbrCfg = 23,
        detachedCnsVolFile = 24,
        resynPauseThresholdForHost = 25,
        detachedCnsVolBlock = 26,
        checksumOverhead = 27,
        iscsiTarget = 28,
        @namespace = 29,
        haMetadataObject = 30,
        VsanObjectTypeEnum_Unknown = 31,
    }
    
    /// <summary>
    /// time_ms is 7, after the unknown member at 6, so the defined values run 0 through 7. A cast
    /// from any other int still compiles and yields an undefined value, which Enum.IsDefined
    /// rejects.
    /// </summary>
    public enum VsanPerfGraphVsanPerfStatsUnitType {
        time_s = 0,
        number = 1,
        size_bytes = 2,
        percentage = 3,
        permille = 4,
        rate_bytes = 5,
        VsanPerfStatsUnitType_Unknown = 6,
        time_ms = 7,
    }
    
    public enum VsanPerfMetricIdVsanPerfStatsType {
        rate = 0,
        VsanPerfStatsType_Unknown = 1,
        delta = 2,
        absolute = 3,
    }
    
    public enum VsanPerfMetricIdVsanPerfSummaryType {
        none = 0,
        summation = 1,
        maximum = 2,
        latest = 3,
        minimum = 4,
        VsanPerfSummaryType_Unknown = 5,
        average = 6,
    }
    
    public enum VsanPerfThresholdVsanPerfThresholdDirectionType {
        VsanPerfThresholdDirectionType_Unknown = 0,
        lower = 1,
        upper = 2,
    }
    
    /// <summary>
    /// Lowercase unknown is 1 here, so default(T) is nonCompliant (0).
    /// </summary>
    public enum VsanStorageComplianceResultStorageComplianceStatus {
        nonCompliant = 0,
        unknown = 1,
        notApplicable = 2,
        compliant = 3,
    }
    
    public enum VsanUiScreen {
        VirtualObjects = 0,
        VsanUiScreen_Unknown = 1,
    }
    
    /// <summary>
    /// Numeric order does not follow severity: WARNING is 1 and INFO is 5, so comparing levels with
    /// &lt; or &gt; does not rank them.
    /// </summary>
    public enum VsanVcClusterHealthSystemVsanHealthLogLevelEnum {
        DEBUG = 0,
        WARNING = 1,
        VsanHealthLogLevelEnum_Unknown = 2,
        CRITICAL = 3,
        ERROR = 4,
        INFO = 5,
    }
    
    /// <summary>
    /// The unknown member is 0, so a default value reads as unknown rather than as any subscribe
    /// step.
    /// </summary>
    public enum VsanVcgSubscribeState {
        VsanVcgSubscribeState_Unknown = 0,
        Loading = 1,
        Subscribing = 2,
        Failed = 3,
        Subscribed = 4,
        Unsubscribed = 5,
    }

    /// <summary>
    /// Values run consecutively instead of as powers of two, and the type has no Flags attribute,
    /// so each value names one disk field. OR-ing path (2) with parentPath (3) gives 3, which reads
    /// as parentPath alone.
    /// </summary>
    public enum vslmDiskInfoFlag {
        id = 0,
        backingObjectId = 1,
        path = 2,
        parentPath = 3,
        name = 4,
        deviceName = 5,
        capacity = 6,
        allocated = 7,
        type = 8,
        consumers = 9,
        tentativeState = 10,
        createTime = 11,
        ioFilter = 12,
        controlFlags = 13,
        keepAfterVmDelete = 14,
        relocationDisabled = 15,
        keyId = 16,
        keyProviderId = 17,
        nativeSnapshotSupported = 18,
        cbtEnabled = 19,
    }
}
