/*
 * Converts the proxy objects returned by the storage cluster's service views into the module's
 * Impl and Interop result types, and converts enums, strings and units both ways for requests and
 * output. Capacity methods turn byte counts into gigabytes through GetGBFromBytes and pick values
 * out of per-object-type space summaries. Health methods walk host, disk, key-provider and
 * key-management-server results, resolving hosts, disks and servers through dictionaries. Fault
 * methods read SOAP fault details or fault strings and build ViError objects or readable text,
 * resolving message keys against the Strings resources by reflection.
 */
using System;
using System.Xml;
using System.Collections;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using EvteTo.Vim;
using LocalizableMessage = EvteTo.Vim.LocalizableMessage;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.Resources;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
    using System.Collections.Generic;
    using System.Linq;
    using VsanFileShareAccessType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService.VsanFileShareAccessType;
    using VsanCapacityReservationState = EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanCapacityReservationState;
    using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

    /// <summary>
    /// Static holder for the conversions. The only field is the compiled capacity pattern, which is
    /// read-only and is used by GetGBFromString.
    /// </summary>
    internal static class VsanProxyObjectHelper
    {
        /// <summary>
        /// Matches a number made of digits and dots followed directly by a unit. Group 1 holds the
        /// number and group 2 the unit, and the anchors reject any extra text. Because of
        /// IgnoreCase, "1.5tb" matches with groups "1.5" and "tb". "10 GB" fails on the space, and
        /// "10" fails because it has no unit. A number such as "1.2.3" still matches here and is
        /// rejected later, when it is parsed.
        /// </summary>
        internal static readonly Regex CAPACITY_REGEX = new Regex(@"^([\d.]+)(TB|T|GB|G|MB|M)$",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// Builds the cluster's space-usage result from a VsanSpaceUsage proxy. Each optional byte
        /// value stays null when the proxy omits it and is otherwise converted to GB, and the
        /// per-object-type values are collected in one pass. The result type depends on whether any
        /// deduplication data is present: the extended Impl gets three extra dedup values and the
        /// plain Impl does not. connectionId is used only to build the what-if storage policies.
        /// </summary>
        internal static VsanSpaceUsageInterop GetVsanSpaceUsageFromProxy(Cluster cluster, EvteTo.Vsan.Views.VsanSpaceUsage spaceUsage,
            string connectionId)
        {
            decimal? freeSpaceGB = null;
            // FreeCapacityB is nullable. Leaving freeSpaceGB null rather than 0 lets the result
            // show that the server sent no value.
            if (spaceUsage.FreeCapacityB != null)
                freeSpaceGB = GetGBFromBytes(spaceUsage.FreeCapacityB.Value);

            decimal? primaryCapacityGB = null;
            decimal? overheadGB = null;

            // SpaceOverview itself may be absent, so both of its fields are read only inside this
            // check.
            if (spaceUsage.SpaceOverview != null)
            {
                if (spaceUsage.SpaceOverview.OverheadB != null)
                    overheadGB = GetGBFromBytes(spaceUsage.SpaceOverview.OverheadB.Value);

                if (spaceUsage.SpaceOverview.PrimaryCapacityB != null)
                    primaryCapacityGB = GetGBFromBytes(spaceUsage.SpaceOverview.PrimaryCapacityB.Value);
            }

            // The list starts empty, so the result always receives an array, which is empty when
            // the proxy has no what-if entries.
            List<VsanWhatIfCapacity> whatIfCapacity = new List<VsanWhatIfCapacity>();
            if (spaceUsage.WhatifCapacities != null)
            {
                foreach (VsanWhatifCapacity proxy in spaceUsage.WhatifCapacities)
                {
                    decimal? totalWhatifCapacityGB = null;
                    decimal? freeWhatifCapacityGB = null;
                    // Each what-if entry's total and free bytes become GB. The policy, the
                    // satisfiability flag and both sizes go into one VsanWhatIfCapacityImpl per
                    // entry, in proxy order.
                    totalWhatifCapacityGB = GetGBFromBytes(proxy.TotalWhatifCapacityB);
                    freeWhatifCapacityGB = GetGBFromBytes(proxy.FreeWhatifCapacityB);

                    SpbmStoragePolicyImpl spbmPolicy = null;
                    // Only a VirtualMachineDefinedProfileSpec carries a ProfileId. Any other spec
                    // type leaves spbmPolicy null, so that what-if entry is reported without a
                    // policy.
                    if (proxy.StoragePolicy is VirtualMachineDefinedProfileSpec)
                        spbmPolicy = new SpbmStoragePolicyImpl((proxy.StoragePolicy as VirtualMachineDefinedProfileSpec).ProfileId, connectionId);

                    VsanWhatIfCapacity whatIfCap = new VsanWhatIfCapacityImpl(
                        spbmPolicy, proxy.IsSatisfiable, totalWhatifCapacityGB, freeWhatifCapacityGB);
                    whatIfCapacity.Add(whatIfCap);
                }
            }

            // Every per-type value starts null and stays null when the summary list lacks that
            // object type, so the result shows no data rather than zero.
            decimal? vdiskUsedCapacityGB = null;
            decimal? namespaceUsedCapacityGB = null;
            decimal? fileSystemOverheadGB = null;
            decimal? checksumOverheadGB = null;
            decimal? iscsiTargetObjectUsedCapacityGB = null;
            decimal? iscsiLunObjectUsedCapacityGB = null;
            decimal? reservedCapacityForRebuildGB = null;
            decimal? reservedCapacityForChecksumMigrationGB = null;
            decimal? reservedCapacityForSystemUseGB = null;
            decimal? minSpaceRequiredForVsanOpGB = null;
            decimal? esaObjectOverheadGB = null;
            decimal? dedupSharedUserDataGB = null;
            decimal? capacityHealthThresholdYellowLimitGB = null;
            decimal? capacityHealthThresholdRedLimitGB = null;

            // The null-conditional operator guards against both a missing SpaceDetail and a
            // missing per-type list.
            if (spaceUsage.SpaceDetail?.SpaceUsageByObjectType != null)
            {
                foreach (VsanObjectSpaceSummary spaceSummary in spaceUsage.SpaceDetail.SpaceUsageByObjectType)
                {
                    // Each summary is routed by its ObjType constant. Unknown types are ignored,
                    // and if the same type occurs twice the later entry overwrites the earlier
                    // one. The ! operator only silences the nullable warning: a matched entry
                    // whose UsedB is null throws InvalidOperationException at .Value, so every
                    // listed type is expected to carry UsedB.
                    switch (spaceSummary.ObjType)
                    {
                        case VsanConstants.CHECKSUM_OVERHEAD_TYPE:
                            checksumOverheadGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.VDISK_TYPE:
                            vdiskUsedCapacityGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;

                        case VsanConstants.FS_OVERHEAD_TYPE:
                            fileSystemOverheadGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.NAMESPACE_TYPE:
                            namespaceUsedCapacityGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.VSAN_ISCSI_TARGET_NAME:
                            iscsiTargetObjectUsedCapacityGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.VSAN_ISCSI_LUN_NAME:
                            iscsiLunObjectUsedCapacityGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.PHYSICAL_TRANSIENT_SPACE_TYPE:
                            reservedCapacityForRebuildGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.TRANSIENT_SPACE_TYPE:
                            reservedCapacityForChecksumMigrationGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.MIN_SPACE_REQUIRED_FOR_VSAN_OP_TYPE:
                            minSpaceRequiredForVsanOpGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.HOST_REBUILD_CAPACITY_TYPE:
                            reservedCapacityForSystemUseGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.VSAN_ESA_OBJECT_OVERHEAD:
                            esaObjectOverheadGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                        case VsanConstants.DEDUP_SHARED_USER_DATA:
                            dedupSharedUserDataGB = GetGBFromBytes(spaceSummary.UsedB!.Value);
                            break;
                    }
                }
            }

            // Both threshold limits are converted together when the threshold object exists;
            // otherwise both stay null.
            if(spaceUsage.CapacityHealthThreshold != null)
            {
                capacityHealthThresholdYellowLimitGB = GetGBFromBytes(spaceUsage.CapacityHealthThreshold.YellowValue);
                capacityHealthThresholdRedLimitGB = GetGBFromBytes(spaceUsage.CapacityHealthThreshold.RedValue);
            }

            // The overall efficiency ratio is a float on the proxy and is cast to decimal. Both
            // result types receive it.
            decimal? spaceEfficiencyOverallRatio = null;
            if (spaceUsage.SpaceEfficiencyRatio != null) 
                spaceEfficiencyOverallRatio = (decimal?)spaceUsage.SpaceEfficiencyRatio.OverallRatio;

            // && binds tighter than ||. The extended result is therefore chosen when a dedup ratio
            // exists, or when dedup-shared user data is present and non-zero, or when a dedup
            // metadata size exists. For example, a zero dedup-shared entry with no ratio and no
            // metadata gives the plain result, while the same data with any DedupRatio gives the
            // extended one.
            if (spaceUsage.SpaceEfficiencyRatio?.DedupRatio != null ||
                dedupSharedUserDataGB != null &&
                dedupSharedUserDataGB != decimal.Zero ||
                spaceUsage.EfficientCapacity?.DedupMetadataSize != null)
            {
                decimal? dedupRatio = null;
                if (spaceUsage.SpaceEfficiencyRatio?.DedupRatio != null)
                    dedupRatio = (decimal?)spaceUsage.SpaceEfficiencyRatio.DedupRatio;

                decimal? dedupMetadataSizeGB = null;
                if (spaceUsage.EfficientCapacity?.DedupMetadataSize != null)
                    dedupMetadataSizeGB = GetGBFromBytes(spaceUsage.EfficientCapacity.DedupMetadataSize);

                // TotalCapacityB is converted at each return because both paths need it, and the
                // what-if list is copied to an array here.
                return new VsanSpaceUsageExtendedImpl(cluster, 
                    GetGBFromBytes(spaceUsage.TotalCapacityB), freeSpaceGB, vdiskUsedCapacityGB,
                    namespaceUsedCapacityGB, fileSystemOverheadGB, checksumOverheadGB, primaryCapacityGB, overheadGB,
                    iscsiTargetObjectUsedCapacityGB, iscsiLunObjectUsedCapacityGB, minSpaceRequiredForVsanOpGB,
                    reservedCapacityForChecksumMigrationGB, reservedCapacityForRebuildGB, reservedCapacityForSystemUseGB, 
                    esaObjectOverheadGB, spaceEfficiencyOverallRatio, capacityHealthThresholdYellowLimitGB, 
                    capacityHealthThresholdRedLimitGB, whatIfCapacity.ToArray(),
                    dedupRatio, dedupSharedUserDataGB, dedupMetadataSizeGB);
            }

            // Plain result: the same arguments without the three dedup values.
            return new VsanSpaceUsageImpl(cluster, GetGBFromBytes(spaceUsage.TotalCapacityB), freeSpaceGB,
                vdiskUsedCapacityGB, namespaceUsedCapacityGB, fileSystemOverheadGB, checksumOverheadGB,primaryCapacityGB, overheadGB,
                iscsiTargetObjectUsedCapacityGB, iscsiLunObjectUsedCapacityGB, minSpaceRequiredForVsanOpGB,
                reservedCapacityForChecksumMigrationGB, reservedCapacityForRebuildGB, reservedCapacityForSystemUseGB, esaObjectOverheadGB, 
                spaceEfficiencyOverallRatio, capacityHealthThresholdYellowLimitGB, capacityHealthThresholdRedLimitGB, 
                whatIfCapacity.ToArray());
        }

        /// <summary>
        /// Builds the effective-capacity result from the same VsanSpaceUsage proxy that the
        /// space-usage method reads. It uses the EffectiveSpaceUsage block, the efficiency ratios
        /// and the primary capacity of selected object types. Every value is nullable and stays
        /// null when its source is missing. Because of the null-conditional chains, a missing
        /// EffectiveSpaceUsage makes all of its derived values null instead of throwing.
        /// </summary>
        internal static VsanEffectiveCapacityInterop GetVsanEffectiveCapacityFromProxy(Cluster cluster, EvteTo.Vsan.Views.VsanSpaceUsage spaceUsage,
            string connectionId)
        {
            // Ratio reported when provisioned space does not exceed usable capacity.
            const int defaultRatio = 1;

            // Nullable byte values go through the long? overload of GetGBFromBytes, which returns
            // null for null input.
            var usableCapacityGb = 
                GetGBFromBytes(spaceUsage.EffectiveSpaceUsage?.TotalUsableB);

            var freeUsableSpaceGb =
                GetGBFromBytes(spaceUsage.EffectiveSpaceUsage?.FreeUsableB);

            decimal? usedSpaceGb = null;
            // Used space is derived only when both sides exist: 100 GB usable minus 40 GB free
            // gives 60 GB. If either value is missing, no used value is reported.
            if (freeUsableSpaceGb != null && usableCapacityGb != null)
            {
                usedSpaceGb = usableCapacityGb - freeUsableSpaceGb;
            }

            var actualUsedSpaceGb =
                GetGBFromBytes(spaceUsage.EffectiveSpaceUsage?.ActualWrittenB);

            var overReservationGb =
                GetGBFromBytes(spaceUsage.EffectiveSpaceUsage?.OverReservedB);

            var provisionedVolumesTotalSpaceGb =
                GetGBFromBytes(spaceUsage.EffectiveSpaceUsage?.TotalProvisionB);

            decimal? effectiveOverProvisioningRatio = null;
            // The ratio is provisioned space divided by usable capacity only when provisioned
            // exceeds usable; otherwise it is the default 1. For example, 300 GB provisioned on
            // 100 GB usable gives 3. 80 GB provisioned on the same capacity gives 1 instead of
            // 0.8.
            if (provisionedVolumesTotalSpaceGb != null && usableCapacityGb != null)
            {
                effectiveOverProvisioningRatio = provisionedVolumesTotalSpaceGb > usableCapacityGb
                        ? provisionedVolumesTotalSpaceGb / usableCapacityGb
                        : defaultRatio;
            }

            decimal? effectiveOverallRatio = null;
            // The "is float" pattern matches only a non-null value, so each ratio below stays null
            // unless the server sent it. The match also unwraps the nullable for the decimal cast.
            // The data-reduction ratio comes from DedupEnabledRatio, not from DedupRatio.
            if (spaceUsage.SpaceEfficiencyRatio?.OverallRatio is float overallRatio)
            {
                effectiveOverallRatio = (decimal)overallRatio;
            }

            decimal? dataReductionRatio = null;
            if (spaceUsage.SpaceEfficiencyRatio?.DedupEnabledRatio is float dedupRatio)
            {
                dataReductionRatio = (decimal)dedupRatio;
            }

            decimal? compressionRatio = null;
            if (spaceUsage.SpaceEfficiencyRatio?.CompressionRatio is float compRatio)
            {
                compressionRatio = (decimal)compRatio;
            }

            decimal? thinProvisionRatio = null;
            if (spaceUsage.SpaceEfficiencyRatio?.ThinProvisionRatio is float thinRatio)
            {
                thinProvisionRatio = (decimal)thinRatio;
            }

            decimal? snapshotSaving = null;
            if (spaceUsage.SpaceEfficiencyRatio?.SnapshotSavingRatio is float snSavingRatio)
            {
                snapshotSaving = (decimal)snSavingRatio;
            }

            decimal? statsDbUsageGb = null;
            decimal? vdiskUsageGb = null;
            decimal? traceObjectUsageGb = null;
            decimal? namespaceUsageGb = null;
            decimal? iscsiHomeObjectUsageGb = null;
            decimal? systemUsedCapacityGb = null;

            // Unlike the space-usage method, this loop reads PrimaryCapacityB and checks it for
            // null on each entry. A missing value therefore leaves that type's field null instead
            // of failing. Unknown types are skipped, and a repeated type overwrites the earlier
            // value.
            if (spaceUsage.SpaceDetail?.SpaceUsageByObjectType != null)
            {
                foreach (VsanObjectSpaceSummary spaceSummary in spaceUsage.SpaceDetail.SpaceUsageByObjectType)
                {
                    switch (spaceSummary.ObjType)
                    {
                        case VsanConstants.STATS_DB_TYPE:
                            if (spaceSummary.PrimaryCapacityB != null)
                                statsDbUsageGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                        case VsanConstants.VDISK_TYPE:
                            if (spaceSummary.PrimaryCapacityB != null)
                                vdiskUsageGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                        case VsanConstants.TRACE_TYPE:
                            if (spaceSummary.PrimaryCapacityB != null)
                                traceObjectUsageGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                        case VsanConstants.NAMESPACE_TYPE:
                            if (spaceSummary.PrimaryCapacityB != null)
                                namespaceUsageGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                        case VsanConstants.ISCSI_TARGET_TYPE:
                            if (spaceSummary.PrimaryCapacityB != null)
                                iscsiHomeObjectUsageGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                        case VsanConstants.AGGREGATED_SYSTEM_OBJECTS:
                            if (spaceSummary.PrimaryCapacityB != null) 
                                systemUsedCapacityGb = GetGBFromBytes(spaceSummary.PrimaryCapacityB.Value);
                            break;
                    }
                }
            }

            int? spaceSnapshotCount = null;
            // The snapshot block sits two levels down. One pattern test covers a missing
            // EffectiveSpaceUsage, a missing SnapshotSpace and a null count.
            if (spaceUsage.EffectiveSpaceUsage?.SnapshotSpace?.SnapshotCount is int spSnCount)
            {
                spaceSnapshotCount = spSnCount;
            }

            decimal? actualSnapshotUsedSpaceGb = null;
            // Byte values matched as long use the non-nullable overload of GetGBFromBytes.
            if (spaceUsage.EffectiveSpaceUsage?.SnapshotSpace?.ActualSnapshotUsedB is long usedSpB)
            {
                actualSnapshotUsedSpaceGb = GetGBFromBytes(usedSpB);
            }

            decimal? snapshotTotalTransactionalSpaceGb = null;
            if (spaceUsage.EffectiveSpaceUsage?.SnapshotSpace?.FullyInflatedSnapshotUsedB is long totSpTransB)
            {
                snapshotTotalTransactionalSpaceGb = GetGBFromBytes(totSpTransB);
            }
            

            return new VsanEffectiveCapacityImpl(cluster, usableCapacityGb, freeUsableSpaceGb, usedSpaceGb,
                actualUsedSpaceGb, overReservationGb, provisionedVolumesTotalSpaceGb, effectiveOverProvisioningRatio,
                effectiveOverallRatio, dataReductionRatio, compressionRatio, thinProvisionRatio, snapshotSaving, vdiskUsageGb,
                namespaceUsageGb, iscsiHomeObjectUsageGb, statsDbUsageGb, traceObjectUsageGb, systemUsedCapacityGb,
                spaceSnapshotCount, actualSnapshotUsedSpaceGb, snapshotTotalTransactionalSpaceGb);
        }

        /// <summary>
        /// Converts bytes to binary gigabytes by dividing by 1024 cubed in double arithmetic and
        /// then casting to decimal. For example, 1610612736 bytes gives 1.5, and 0 gives 0. Because
        /// the division is done in double, values that are not exact binary fractions can carry
        /// small rounding into the decimal.
        /// </summary>
        internal static Decimal GetGBFromBytes(long bytes)
        {
            return (decimal)(bytes / (1024.0 * 1024.0 * 1024.0));
        }

        /// <summary>
        /// Nullable overload for proxy byte fields that may be missing. Null input returns null;
        /// otherwise the same division by 1024 cubed applies, so 3221225472 gives 3.
        /// </summary>
        internal static Decimal? GetGBFromBytes(long? bytes)
        {
            if (bytes == null) return null;
            long? bytesLong =  bytes;

            if (bytesLong == null) return null;
            return (decimal)(bytesLong / (1024.0 * 1024.0 * 1024.0));
        }

        /// <summary>
        /// Integer division truncates, so 119 seconds gives 1 minute and 59 seconds gives 0. Null
        /// stays null.
        /// </summary>
        internal static long? GetMinFromSeconds(long? seconds)
        {
            if (seconds == null) return null;

            return seconds / 60;
        }

        /// <summary>
        /// Builds the default config spec for the iSCSI target service from optional values. When
        /// all seven inputs are null it returns null rather than an empty spec. Otherwise every
        /// given value is copied and each missing one stays null in the spec.
        /// </summary>
        internal static VsanIscsiTargetServiceDefaultConfigSpec GetIscsiDefaultConfigSpecProxy(
            string defaultNetworkInterface,
            int? defaultTcpPort,
            VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType, 
            string defaultIncomingChapUser, SecureString defaultIncomingChapSecret,
            string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret)
        {
            if (defaultNetworkInterface != null ||
                defaultTcpPort != null ||
                defaultIscsiAuthenticationType != null ||
                defaultIncomingChapUser != null ||
                defaultIncomingChapSecret != null ||
                defaultOutgoingChapUser != null ||
                defaultOutgoingChapSecret != null)
            {
                // GetIscsiTargetAuthSpecProxy returns null when none of the five auth values is
                // given. A spec that sets only the interface or the port therefore carries no auth
                // part.
                return new VsanIscsiTargetServiceDefaultConfigSpec()
                {
                    NetworkInterface = defaultNetworkInterface,
                    Port = defaultTcpPort,
                    IscsiTargetAuthSpec =
                        GetIscsiTargetAuthSpecProxy(defaultIscsiAuthenticationType,
                            defaultIncomingChapUser,
                            defaultIncomingChapSecret,
                            defaultOutgoingChapUser,
                            defaultOutgoingChapSecret)
                };
            }

            return null;
        }

        /// <summary>
        /// Builds the authentication part of the iSCSI spec. Incoming CHAP credentials go to the
        /// target-side fields and outgoing ones to the initiator-side fields. SecureString secrets
        /// are turned into plain strings through CommonUtil only when supplied, and null secrets
        /// stay null. The enum auth type becomes its wire string; for example, CHAP_MUTUAL becomes
        /// "CHAP_Mutual".
        /// </summary>
        internal static VsanIscsiTargetAuthSpec GetIscsiTargetAuthSpecProxy(
            VsanIscsiTargetAuthenticationType? defaultIscsiAuthenticationType,
            string defaultIncomingChapUser, SecureString defaultIncomingChapSecret,
            string defaultOutgoingChapUser, SecureString defaultOutgoingChapSecret)
        {
            if (defaultIscsiAuthenticationType != null ||
                defaultIncomingChapUser != null ||
                defaultIncomingChapSecret != null ||
                defaultOutgoingChapUser != null ||
                defaultOutgoingChapSecret != null)
            {
                string authType = null;
                // The cast unwraps the nullable after the null test. A missing type leaves
                // AuthType null rather than defaulting to "NoAuth".
                if (defaultIscsiAuthenticationType != null)
                    authType = GetVsanIscsiAuthenticationTypeString((VsanIscsiTargetAuthenticationType) defaultIscsiAuthenticationType);

                return new VsanIscsiTargetAuthSpec()
                {
                    AuthType = authType,
                    UserNameAttachToTarget = defaultIncomingChapUser,
                    UserSecretAttachToTarget = defaultIncomingChapSecret == null ? null : EvteTo.VimAutomation.Sdk.Util10.CommonUtil.ConvertSecureStringToString(defaultIncomingChapSecret),
                    UserNameAttachToInitiator = defaultOutgoingChapUser,
                    UserSecretAttachToInitiator = defaultOutgoingChapSecret == null ? null : EvteTo.VimAutomation.Sdk.Util10.CommonUtil.ConvertSecureStringToString(defaultOutgoingChapSecret)
                };
            }
            return null;
        }

        /// <summary>
        /// Maps health colours to result words without regard to case: "GREEN" or "green" gives
        /// "Passed", "yellow" gives "Warning" and "red" gives "Failed". Any other code, such as
        /// "gray", is returned unchanged. code must not be null, because ToLower is called on it.
        /// </summary>
        public static string GetStatusFromStatusCode(string code)
        {
            if(code.ToLower().Equals("green"))
            {
                return "Passed";
            } else if (code.ToLower().Equals("yellow"))
            {
                return "Warning";
            } else if (code.ToLower().Equals("red"))
            {
                return "Failed";
            } else
            {
                return code;
            }
        }

        /// <summary>
        /// Converts the enum to its wire string. Any value outside the three listed ones falls back
        /// to "NoAuth", which is also the default of GetVsanIscsiAuthenticationType, so the listed
        /// values round-trip between the two methods.
        /// </summary>
        public static string GetVsanIscsiAuthenticationTypeString(VsanIscsiTargetAuthenticationType authType)
        {
            switch (authType)
            {
                case VsanIscsiTargetAuthenticationType.NOAUTH:
                    return "NoAuth";
                case VsanIscsiTargetAuthenticationType.Chap:
                    return "CHAP";
                case VsanIscsiTargetAuthenticationType.CHAP_MUTUAL:
                    return "CHAP_Mutual";
                default:
                    return "NoAuth";
            }
        }

        /// <summary>
        /// Converts a string to the enum with case-sensitive matching. "CHAP" gives Chap, but
        /// "chap", null or any unknown text gives NOAUTH.
        /// </summary>
        public static VsanIscsiTargetAuthenticationType GetVsanIscsiAuthenticationType(string authType)
        {
            switch (authType)
            {
                case "NoAuth":
                    return VsanIscsiTargetAuthenticationType.NOAUTH;
                case "CHAP":
                    return VsanIscsiTargetAuthenticationType.Chap;
                case "CHAP_Mutual":
                    return VsanIscsiTargetAuthenticationType.CHAP_MUTUAL;
                default:
                    return VsanIscsiTargetAuthenticationType.NOAUTH;
            }
        }

        /// <summary>
        /// Flattens a LocalizedMethodFault into one text: the localized message first, then a
        /// numbered line for each fault message and each message argument. The counter is shared. A
        /// message with text "A" and two args therefore yields "Reason 1: A", "Reason 2: …" and
        /// "Reason 3: …", each on a new line. An argument that GetErrorMessageFromVsanFault cannot
        /// decode still gets its numbered line, with empty text. A null error returns null.
        /// </summary>
        internal static string GetErrorMessageFromVsanError(LocalizedMethodFault error, string targetObjectName)
        {
            string errorMessage = error?.LocalizedMessage;
            if (error?.Fault != null && error.Fault.FaultMessage != null)
            {
                int reasonCount = 0;
                foreach (var message in error.Fault.FaultMessage)
                {
                    // A message without text is skipped without using a number, but its arguments
                    // are still listed.
                    if (message?.Message != null)
                    {
                        errorMessage = string.Format("{0}{1}Reason {2}: {3}", errorMessage, Environment.NewLine,
                            ++reasonCount, message.Message);
                    }
                    if (message?.Arg != null && message.Arg.Length > 0)
                    {
                        foreach (var arg in message.Arg)
                        {
                            var vsanFaultErrorMessage = GetErrorMessageFromVsanFault(arg.Value, targetObjectName);
                            errorMessage = string.Format("{0}{1}Reason {2}: {3}", errorMessage, Environment.NewLine,
                                ++reasonCount, vsanFaultErrorMessage);
                        }
                    }
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Extracts readable text from one fault argument. A value that is not a string gives null,
        /// and a string that does not start with the fault-type marker is returned as is. For a
        /// marked string, the key = '...' value is cut out. The common iSCSI key returns the msg =
        /// '...' value from the same string. Any other key is resolved through
        /// GetVsanFaultMessageFromKey, and the category it reports is discarded here. A marked
        /// string without a usable key, or a common key without a msg, gives null.
        /// </summary>
        internal static string GetErrorMessageFromVsanFault(object vsanFault, string targetObjectName)
        {
            if (vsanFault is string)
            {
                string errMessage = vsanFault as string;
                if (errMessage.StartsWith("(vim.fault.VsanFault)"))
                {
                    // Retrieve the value of the key field from the error message.
                    int startIndexOfComp = errMessage.IndexOf("key = '");
                    if (startIndexOfComp >= 0)
                    {
                        // 7 is the length of "key = '", so startIndex points at the first key
                        // character. For "... key = 'abc' ..." the closing quote is found after
                        // it, and Substring yields "abc".
                        int startIndex = startIndexOfComp + 7;
                        // The search for the closing quote starts one character past the start of
                        // the key. The key is kept only when a closing quote follows.
                        int endIndex = errMessage.IndexOf("'", startIndex + 1);
                        if (endIndex > startIndex)
                        {
                            string faultKey = errMessage.Substring(startIndex, endIndex - startIndex);
                            // fault.common.msg -> access the error message
                            if (faultKey == "com.evteto.vsan.iscsi.fault.common")
                            {
                                // Retrieve msg from the error message
                                int startIndexOfMsg = errMessage.IndexOf("msg = '");
                                if (startIndexOfMsg >= 0)
                                {
                                    // Same offset rule as for the key: 7 is the length of "msg =
                                    // '".
                                    int mStartIndex = startIndexOfMsg + 7;
                                    int mEndIndex = errMessage.IndexOf("'", mStartIndex + 1);
                                    if (mEndIndex > mStartIndex)
                                    {
                                        return errMessage.Substring(mStartIndex, mEndIndex - mStartIndex);
                                    }
                                }
                            }
                            else
                            {
                                string errMsg = GetVsanFaultMessageFromKey(faultKey, targetObjectName, out VimException.ErrorCategory errorCategory);
                                return errMsg;
                            }
                        }
                    }
                }
                else
                {
                    return errMessage;
                }
            }

            return null;
        }

        /// <summary>
        /// Expands CSV-style performance results into one sample per timestamp per metric. The
        /// method is an iterator, so nothing runs until the result is enumerated, and any parsing
        /// or lookup exception surfaces during enumeration. Metrics whose label has no friendly
        /// name are dropped. When names is given, only metrics whose "view.friendlyName" type
        /// passes CommonUtil.MatchAny are kept. entityRefToEntityMap must contain every EntityRefId
        /// that yields a sample, or the indexer throws KeyNotFoundException.
        /// </summary>
        internal static IEnumerable<VsanStatSampleInterop> ConvertPerformanceMetricsResult(
            Dictionary<string, VIObjectCore> entityRefToEntityMap,
            List<VsanPerfEntityMetricCSV> results, string[] names)
        {
            // A null results list yields an empty sequence, and an item with a null Value
            // contributes nothing.
            if (results != null)
            {
                foreach (var item in results)
                {
                    var value = item.Value;
                    if (value != null)
                    {
                        foreach (var metric in value)
                        {
                            // SampleInfo holds comma-separated timestamps and Values holds the
                            // matching comma-separated counters, paired by position. The loop
                            // length comes from the timestamps, so Values must have at least as
                            // many entries or the indexing throws. For example, SampleInfo "t1,t2"
                            // with Values "5,7" gives two samples: (t1, "5") and (t2, "7").
                            var sampleInfo = item.SampleInfo.Split(',');
                            var rawCounters = metric.Values.Split(',');
                            var length = sampleInfo.Length;

                            String friendlyMetricName = null;
                            if (VsanConstants.GetPerfMetricToFriendlyMetricNameMap().TryGetValue(
                                metric.MetricId.Label, out friendlyMetricName))
                            {
                                // The unit comes from the lower-cased friendly name. The metric
                                // type puts the view derived from the entity reference in front of
                                // that name.
                                var unit = GetUnit(friendlyMetricName.ToLower());
                                var view = GetViewFromEntityRef(item.EntityRefId);
                                var metricType = view + "." + friendlyMetricName;
                                // When names is null every mapped metric is kept. The filter runs
                                // before the per-sample loop, so a skipped metric parses no
                                // timestamps.
                                if (names != null && !CommonUtil.MatchAny(names, metricType))
                                    continue;

                                for (var i = 0; i < length; i++)
                                {
                                    // DateTime.Parse uses the current culture, and ToLocalTime
                                    // then moves the value into the local time zone. The counter
                                    // is passed on as its raw string.
                                    DateTime date = DateTime.Parse(sampleInfo[i]);
                                    var perfData = rawCounters[i];

                                    var perfStatSample = new VsanStatSampleImpl(
                                                                      entityRefToEntityMap[item.EntityRefId],
                                                                      metricType,
                                                                      date.ToLocalTime(),
                                                                      perfData,
                                                                      unit);
                                    yield return perfStatSample;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a unit by substring. A label containing "throughput" gets bytes per second even
        /// if it also contains "latency". A "latency" label gets microseconds, and anything else,
        /// such as an IOPS label, gets an empty unit. Matching is case-sensitive, so callers pass
        /// lower-cased text.
        /// </summary>
        internal static string GetUnit(string labelName)
        {
            if (labelName.Contains("throughput"))
            {
                return VsanConstants.BytesSec_UNIT;
            }

            if (labelName.Contains("latency"))
            {
                return VsanConstants.Microsecond_UNIT;
            }

            return "";
        }

        /// <summary>
        /// Turns a wildcard into an anchored regex. Regex.Escape protects every special character,
        /// and then the escaped * and ? become .* and . again. For example, "vm*.?" becomes
        /// "^vm.*\..$", so the dot stays literal.
        /// </summary>
        internal static String WildcardToRegex(String pattern)
        {
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        /// <summary>
        /// Derives the view name from an entity reference by substring tests in a fixed order, and
        /// the first API view name found wins. Order therefore matters whenever one API name
        /// contains another. Each UI view name is lower-cased before the lookup, and the map
        /// indexer throws KeyNotFoundException if a name is missing. A reference that matches none
        /// of the ten views falls back to the general performance view.
        /// </summary>
        internal static String GetViewFromEntityRef(string entityRef)
        {
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.Backend_View.ToLower()]))
                return VsanConstants.Backend_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.VMConsumption_View.ToLower()]))
                return VsanConstants.VMConsumption_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.HostIscsi_View.ToLower()]))
                return VsanConstants.HostIscsi_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.HostNetwork_View.ToLower()]))
                return VsanConstants.HostNetwork_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.VirtualDisk_View.ToLower()]))
                return VsanConstants.VirtualDisk_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.Vscsi_View.ToLower()]))
                return VsanConstants.Vscsi_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.Capacity_View.ToLower()]))
                return VsanConstants.Capacity_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.HostCpu_View.ToLower()]))
                return VsanConstants.HostCpu_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.VsanCpu_View.ToLower()]))
                return VsanConstants.VsanCpu_View_Const;
            if (entityRef.Contains(VsanConstants.GetUiViewNameToApiViewNameMap()[VsanConstants.VsanMemory_View.ToLower()]))
                return VsanConstants.VsanMemory_View_Const;
            return VsanConstants.Performance_View;
        }

        /// <summary>
        /// Indexes the client's key providers by Id with one service call. Assigning through the
        /// indexer means a repeated Id keeps the last provider instead of throwing. A null list
        /// yields an empty map.
        /// </summary>
        internal static Dictionary<String, KeyProvider> GetKeyProviderMap(StorageClient client)
        {
            Dictionary<String, KeyProvider> keyProviderMap = new Dictionary<string, KeyProvider>();
            // The service call runs on every invocation. GetClusterEncryptionHealthFromProxy
            // therefore builds the map once and passes it down.
            var keyProviderList = client.EncryptionService.GetKeyProvider();
            if (keyProviderList != null)
            {
                foreach (var keyProvider in keyProviderList)
                {
                    keyProviderMap[keyProvider.Id] = keyProvider;
                }
            }

            return keyProviderMap;
        }

        /// <summary>
        /// Indexes key management servers by Id in the same way. The host encryption code later
        /// looks servers up with ids made of the KMIP cluster id and the server name, joined by a
        /// colon.
        /// </summary>
        internal static Dictionary<String, KeyManagementServer> GetKmsServerMap(StorageClient client)
        {
            Dictionary<String, KeyManagementServer> kmsServerMap =
                                new Dictionary<string, KeyManagementServer>();
            var kmsServerList = client.EncryptionService.GetKeyManagementServer();
            if (kmsServerList != null)
            {
                foreach (var kmsServer in kmsServerList)
                {
                    kmsServerMap[kmsServer.Id] = kmsServer;
                }
            }

            return kmsServerMap;
        }

        /// <summary>
        /// Converts one disk health proxy into a VsanDiskHealthResultImpl. Most fields pass
        /// through; capacity becomes GB and the dedup scope becomes an enum. encryptionIssue is
        /// null for plain disk health and carries the parsed issues when the host encryption code
        /// calls this method.
        /// </summary>
        private static VsanDiskHealthResultInterop GetDisksHealthResultFromProxy(
            StorageClient client,
            VsanPhysicalDiskHealth vsanPhysicalDiskHealthProxy,
            Dictionary<string, VsanDisk> vsanUuidToDiskMap,
            VsanEncryptionIssueType[] encryptionIssue = null)
        {
            bool? allFlashCapable = null;
            // Only the value 1 sets the flag. Any other value, including 0, leaves it null rather
            // than false.
            if (vsanPhysicalDiskHealthProxy.IsAllFlash == 1)
            {
                allFlashCapable = true;
            }

            decimal? capacityInGB = null;
            if (vsanPhysicalDiskHealthProxy.Capacity != null)
            {
                capacityInGB = GetGBFromBytes(vsanPhysicalDiskHealthProxy.Capacity.Value);
            }

            VsanDedupScope? dedupScope = null;
            if (vsanPhysicalDiskHealthProxy.DedupScope != null)
            {
                dedupScope = GetVsanDedupScope(vsanPhysicalDiskHealthProxy.DedupScope.Value);
            }

            int? congestionValue = vsanPhysicalDiskHealthProxy.CongestionValue;
            int? formatVersion = vsanPhysicalDiskHealthProxy.FormatVersion;
            long? maxComponents = vsanPhysicalDiskHealthProxy.MaxComponents;
            long? reservedCapacity = vsanPhysicalDiskHealthProxy.ReservedCapacity;
            long? usedCapacity = vsanPhysicalDiskHealthProxy.UsedCapacity;
            long? usedComponents = vsanPhysicalDiskHealthProxy.UsedComponents;
            string KekId = null;
            long? DekGenerationId = null;
            bool? EncryptedUnlocked = null;
            bool? EncryptionEnabled = null;
            KeyProvider kmsKeyProvider = null;
            
            // The version test covers all four encryption fields and the provider lookup together.
            // If the client reports no support for API 6.6, they all stay null.
            if (client.VsanViewService.IsVsanApiVersionSupported(6, 6, null, false))
            {
                KekId = vsanPhysicalDiskHealthProxy.KekId;
                DekGenerationId = vsanPhysicalDiskHealthProxy.DekGenerationId;
                EncryptedUnlocked = vsanPhysicalDiskHealthProxy.EncryptedUnlocked;
                EncryptionEnabled = vsanPhysicalDiskHealthProxy.EncryptionEnabled;
                if (vsanPhysicalDiskHealthProxy.KmsProviderId != null)
                {
                    // The provider is resolved with a separate service call for each disk. If the
                    // service returns no provider for the id, FirstOrDefault leaves kmsKeyProvider
                    // null.
                    kmsKeyProvider = client.EncryptionService.GetKeyProviderById(new string[] {vsanPhysicalDiskHealthProxy.KmsProviderId})
                        .FirstOrDefault();
                }
            }

            VsanDisk vsanDisk = null;
            // A disk UUID missing from the map leaves vsanDisk null. Uuid itself must not be null,
            // because Dictionary.TryGetValue throws on a null key.
            vsanUuidToDiskMap.TryGetValue(vsanPhysicalDiskHealthProxy.Uuid, out vsanDisk);

            return new VsanDiskHealthResultImpl(vsanDisk, capacityInGB, vsanPhysicalDiskHealthProxy.CapacityHealth,
                vsanPhysicalDiskHealthProxy.CompLimitHealth, vsanPhysicalDiskHealthProxy.CongestionArea, 
                vsanPhysicalDiskHealthProxy.CongestionHealth, congestionValue, dedupScope,
                vsanPhysicalDiskHealthProxy.DedupUsageHealth, formatVersion, vsanPhysicalDiskHealthProxy.InCmmds,
                vsanPhysicalDiskHealthProxy.InVsi, allFlashCapable, maxComponents, vsanPhysicalDiskHealthProxy.MetadataHealth,
                vsanPhysicalDiskHealthProxy.OperationalHealth, vsanPhysicalDiskHealthProxy.OperationalHealthDescription,
                reservedCapacity, usedCapacity, usedComponents, KekId, DekGenerationId, EncryptedUnlocked,
                EncryptionEnabled, kmsKeyProvider, encryptionIssue);
        }


        /// <summary>
        /// Builds one host result per summary, in input order. Each host is looked up by Hostname,
        /// and each disk goes through GetDisksHealthResultFromProxy without encryption issues. The
        /// summary array must not be null. A null Hostname, Disks, Error or dedup scope is
        /// tolerated and gives a null or empty value.
        /// </summary>
        internal static VsanHostDiskHealthResultInterop[] GetHostPhysicalDisksHealthFromProxy(StorageClient client,
            VsanPhysicalDiskHealthSummary[] vsanPhysicalDiskHealthSummaryProxy,
            Cluster cluster,
            Dictionary<string, VMHost> hostDictionary,
            Dictionary<string, VsanDisk> vsanUuidToDiskMap)
        {
            List<VsanHostDiskHealthResultInterop> hostPhysicalDisksHealth = new List<VsanHostDiskHealthResultInterop>();
            foreach (VsanPhysicalDiskHealthSummary proxy in vsanPhysicalDiskHealthSummaryProxy)
            {
                VMHost vmHost = null;
                if (proxy.Hostname != null)
                    hostDictionary.TryGetValue(proxy.Hostname, out vmHost);

                List<VsanDiskHealthResultInterop> diskHealthResults = new List<VsanDiskHealthResultInterop>();
                if (proxy.Disks != null)
                {
                    foreach (VsanPhysicalDiskHealth vsanPhysicalDiskHealthProxy in proxy.Disks)
                    {
                        var vsanPhysicalDiskHealth =
                            GetDisksHealthResultFromProxy(client, vsanPhysicalDiskHealthProxy, vsanUuidToDiskMap);

                        diskHealthResults.Add(vsanPhysicalDiskHealth);
                    }
                }

                string errorMessage = null;
                // Only the localized text of a host-level error is kept. The host still gets a
                // result with whatever disks were returned.
                if (proxy.Error != null)
                    errorMessage = proxy.Error.LocalizedMessage;
                  
                VsanDedupScope? hostDedupScope = null;
                if (proxy.HostDedupScope != null)
                    hostDedupScope = GetVsanDedupScope(proxy.HostDedupScope.Value);

                VsanHostDiskHealthResultInterop hostDiskHealth = new VsanHostDiskHealthResultImpl(
                    vmHost, diskHealthResults.ToArray(), errorMessage, hostDedupScope, 
                    proxy.OverallHealth);

                hostPhysicalDisksHealth.Add(hostDiskHealth);
            }

            return hostPhysicalDisksHealth.ToArray();
        }

        /// <summary>
        /// Maps the numeric scope to the enum by comparing it with each member's int value. Values
        /// outside the three known members fall back to Disabled, so an unknown value cannot be
        /// told apart from Disabled.
        /// </summary>
        internal static VsanDedupScope GetVsanDedupScope(long value)
        {
            switch (value)
            {
                case (int)VsanDedupScope.Disabled:
                        return VsanDedupScope.Disabled;
                case (int)VsanDedupScope.DISK_GROUP:
                        return VsanDedupScope.DISK_GROUP;
                case (int)VsanDedupScope.HOST:
                        return VsanDedupScope.HOST;
                default:
                        return VsanDedupScope.Disabled;
            }
        }

        /// <summary>
        /// Extension that gives the server-side name of the test group for a filter value. A value
        /// without a case returns null.
        /// </summary>
        internal static string GetHealthTestFilterString(this VsanClusterHealthResultFilter filter)
        {
            string filterString = null;
            switch (filter)
            {
                case VsanClusterHealthResultFilter.ADV_CFG_SYNC:
                    filterString = "advCfgSync";
                    break;
                case VsanClusterHealthResultFilter.CLO_MD_LIVENESS:
                    filterString = "clomdLiveness";
                    break;
                case VsanClusterHealthResultFilter.CLUSTER_STATUS:
                    filterString = "clusterStatus";
                    break;
                case VsanClusterHealthResultFilter.CLUSTER_VERSIONS:
                    filterString = "clusterVersions";
                    break;
                case VsanClusterHealthResultFilter.CREATE_VM_HEALTH:
                    filterString = "createVmHealth";
                    break;
                case VsanClusterHealthResultFilter.DISK_BALANCE:
                    filterString = "diskBalance";
                    break;
                case VsanClusterHealthResultFilter.HCL_INFO:
                    filterString = "hclInfo";
                    break;
                case VsanClusterHealthResultFilter.LIMIT_HEALTH:
                    filterString = "limitHealth";
                    break;
                case VsanClusterHealthResultFilter.NETWORK_HEALTH:
                    filterString = "networkHealth";
                    break;
                case VsanClusterHealthResultFilter.PHYSICAL_DISKS_HEALTH:
                    filterString = "physicalDisksHealth";
                    break;
                case VsanClusterHealthResultFilter.ENCRYPTION_HEALTH:
                    filterString = "encryptionHealth";
                    break;
                case VsanClusterHealthResultFilter.FILE_SERVICE_HEALTH:
                    filterString = "fileServiceHealth";
                    break;
            }

            return filterString;
        }

        /// <summary>
        /// Assembles the cluster's encryption health. Both lookup maps are fetched once here, one
        /// service call each. They are shared by the key-provider result and by every host result,
        /// so no host fetches them again. A missing key-provider result gives null, and missing
        /// host results give an empty array.
        /// </summary>
        internal static VsanClusterEncryptionHealth GetClusterEncryptionHealthFromProxy(StorageClient client,
            Cluster cluster,
            Dictionary<string, VMHost> hostDictionary,
            Dictionary<string, VsanDisk> vsanUuidToDiskMap,
            VsanClusterEncryptionHealthSummary encryptionHealthProxy)
        {
            Dictionary<String, KeyProvider> keyProviderMap = GetKeyProviderMap(client);
            Dictionary<String, KeyManagementServer> kmsServerMap = GetKmsServerMap(client);
            VsanKeyProviderHealth vsanKeyProviderHealth = null;
            
            if (encryptionHealthProxy.VcKmsResult != null)
            {
                vsanKeyProviderHealth = GetVsanKeyProviderHealthFromProxy(client, keyProviderMap,
                    kmsServerMap, encryptionHealthProxy.VcKmsResult);
            }

            List<VsanHostEncryptionHealth> vsanHostEncryptionHealthList =
                                new List<VsanHostEncryptionHealth>();
            if (encryptionHealthProxy.HostResults != null)
            {
                foreach (var hostEncryptionHealthResult in encryptionHealthProxy.HostResults)
                {
                    var hostEncryptionHealth =
                        GetVsanHostEncryptionHealthFromProxy(client, hostDictionary, 
                        vsanUuidToDiskMap, keyProviderMap, kmsServerMap, hostEncryptionHealthResult);
                    vsanHostEncryptionHealthList.Add(hostEncryptionHealth);
                }
            }

            return new VsanClusterEncryptionHealthImpl(cluster, vsanHostEncryptionHealthList.ToArray(),
                null, encryptionHealthProxy.ConfigHealth, encryptionHealthProxy.KmsHealth,
                encryptionHealthProxy.OverallHealth, vsanKeyProviderHealth);
        }

        /// <summary>
        /// Extension that converts the cluster's file-service health proxy. For each host it
        /// collects file-server and share health, the optional status objects and the VMHost. The
        /// HostResults array and each host's Hostname must be non-null, because the loop and
        /// TryGetValue would throw otherwise. A hostname missing from hostDictionary leaves that
        /// entry's host null.
        /// </summary>
        internal static EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanClusterFileServiceHealthSummary GetVsanClusterFileServiceHealthSummaryFromProxy(
            this EvteTo.Vsan.Views.VsanClusterFileServiceHealthSummary fileClusterServiceHealthResult,
            Dictionary<string, VMHost> hostDictionary)
        {
            List<VsanFileServiceHealthSummaryInterop> fileServiceHealths
                = new List<VsanFileServiceHealthSummaryInterop>();

            foreach (var proxy in fileClusterServiceHealthResult.HostResults)
            {
                var serverHealthList = new List<VsanFileServerHealthSummaryInterop>();
                if (proxy.FileServerHealth != null)
                {
                    foreach (var server in proxy.FileServerHealth)
                    {
                        serverHealthList.Add(new VsanFileServerHealthSummaryImpl(server.Description,
                            server.DomainName, server.FileServerIp, server.NetworkHealth,
                            server.NfsdHealth, server.RootfsHealth));
                    }
                }

                var shareHealthList = new List<VsanFileServiceShareHealthSummaryInterop>();
                if (proxy.FileShareHealth != null)
                {
                    foreach (var share in proxy.FileShareHealth)
                    {
                        shareHealthList.Add(new VsanFileServiceShareHealthSummaryImpl(share.Description,
                            share.DomainName, share.OverallHealth, share.ShareName, share.ShareUuid));
                    }
                }

                // Each status object is optional. Absent ones stay null in the per-host result and
                // are not replaced by empty objects.
                VsanResourceHealthImpl fileServerStatus = null;
                if (proxy.FsvmStatus != null)
                {
                    fileServerStatus = new VsanResourceHealthImpl(proxy.FsvmStatus.Health,
                                                                proxy.FsvmStatus.Resource,
                                                                proxy.FsvmStatus.Description);
                }

                VsanFileServiceRootFsHealthImpl rootFsStatus = null;
                if (proxy.RootFsStatus != null)
                {
                    rootFsStatus = new VsanFileServiceRootFsHealthImpl(proxy.RootFsStatus.Health,
                                                                    proxy.RootFsStatus.Description,
                                                                    proxy.RootFsStatus.Created);
                }

                VsanResourceHealthImpl vdfsdStatus = null;
                if (proxy.VdfsdStatus != null) {
                    vdfsdStatus = new VsanResourceHealthImpl(proxy.VdfsdStatus.Health,
                        proxy.VdfsdStatus.Resource,
                        proxy.VdfsdStatus.Description);
                }

                VMHost vmHost = null;
                hostDictionary.TryGetValue(proxy.Hostname, out vmHost);

                fileServiceHealths.Add(new VsanFileServiceHealthSummaryImpl(proxy.Enabled,
                    serverHealthList.ToArray(), shareHealthList.ToArray(), fileServerStatus, vmHost,
                    proxy.OverallHealth, rootFsStatus, vdfsdStatus));
            }
            
            return new VsanClusterFileServiceHealthSummaryImpl(fileServiceHealths.ToArray(),
                fileClusterServiceHealthResult.OverallHealth);
        }
        
        /// <summary>
        /// Converts one host's encryption health. Disk results are converted with their own parsed
        /// issues. The host's issues, error text and KMS health list follow, then the
        /// EncryptionInfo fields, which all stay null when EncryptionInfo is missing. Servers named
        /// in EncryptionInfo are kept only when kmsServerMap already holds them.
        /// </summary>
        private static VsanHostEncryptionHealth GetVsanHostEncryptionHealthFromProxy(StorageClient client,
            Dictionary<string, VMHost> hostDictionary,
            Dictionary<string, VsanDisk> vsanUuidToDiskMap,
            Dictionary<String, KeyProvider> keyProviderMap,
            Dictionary<String, KeyManagementServer> kmsServerMap,
            VsanEncryptionHealthSummary hostVsanEncryptionHealthProxy)
        {
            List<VsanDiskHealthResult> hostVsanDisksHealth =
                new List<VsanDiskHealthResult>();
            //extract hostVsanDisksHealth from proxy
            if (hostVsanEncryptionHealthProxy.DiskResults != null)
            {
                foreach (var diskResult in hostVsanEncryptionHealthProxy.DiskResults)
                {
                    // Issues are parsed even for entries whose DiskHealth is null, but only disks
                    // with health data enter the result.
                    var issues = GetVsanEncryptionIssue(diskResult.EncryptionIssues);
                    if (diskResult.DiskHealth != null)
                    {
                        VsanDiskHealthResultInterop diskHealth =
                            GetDisksHealthResultFromProxy(client, diskResult.DiskHealth, vsanUuidToDiskMap, issues);
                        hostVsanDisksHealth.Add(diskHealth);
                    }
                }
            }

            var hostVsanEncryptionIssues =
                GetVsanEncryptionIssue(hostVsanEncryptionHealthProxy.EncryptionIssues);

            String errorMessage = null;
            if (hostVsanEncryptionHealthProxy.Error != null)
            {
                errorMessage = hostVsanEncryptionHealthProxy.Error.LocalizedMessage;
            }

            List<VsanKeyManagementServerHealth> vsanKmsHealthList =
                new List<VsanKeyManagementServerHealth>();
            if (hostVsanEncryptionHealthProxy.KmsHealth != null)
            {
                foreach (var kmsHealth in hostVsanEncryptionHealthProxy.KmsHealth)
                {
                    VsanKeyManagementServerHealth vsanKmsHealth =
                                            GetVsanKmsServerHealthFromProxy(client, kmsServerMap, kmsHealth);
                    vsanKmsHealthList.Add(vsanKmsHealth);
                }
            }

            // AESNI support is read directly. The remaining encryption settings need
            // EncryptionInfo and stay null without it.
            bool? aesniEnabled = hostVsanEncryptionHealthProxy.AesniEnabled;
            bool? changeInProgress = null;
            bool? hostEncryptionEnabled = null;
            bool? eraseDisksBeforeUse = null;
            string clientCertificate = null;
            string clientKey = null;
            string kekId = null;
            long? dekGenerationId = null;
            string hostKeyId = null;
            List<KeyManagementServer> kmsServerListWithNewKey 
                                                = new List<KeyManagementServer>();

            if (hostVsanEncryptionHealthProxy.EncryptionInfo != null)
            {
                clientCertificate = hostVsanEncryptionHealthProxy.EncryptionInfo.ClientCert;
                clientKey = hostVsanEncryptionHealthProxy.EncryptionInfo.ClientKey;
                kekId = hostVsanEncryptionHealthProxy.EncryptionInfo.KekId;
                hostKeyId = hostVsanEncryptionHealthProxy.EncryptionInfo.HostKeyId;
                changeInProgress = hostVsanEncryptionHealthProxy.EncryptionInfo.Changing;
                hostEncryptionEnabled = hostVsanEncryptionHealthProxy.EncryptionInfo.Enabled;
                eraseDisksBeforeUse = hostVsanEncryptionHealthProxy.EncryptionInfo.EraseDisksBeforeUse;
                dekGenerationId = hostVsanEncryptionHealthProxy.EncryptionInfo.DekGenerationId;
                if (hostVsanEncryptionHealthProxy.EncryptionInfo.KmipServers != null)
                {
                    foreach (var kmipServerSpec 
                                        in hostVsanEncryptionHealthProxy.EncryptionInfo.KmipServers)
                    {
                        // The lookup key joins the KMIP cluster id and the server name with a
                        // colon; for example, ids "c1" and "kms-a" give "c1:kms-a". Servers that
                        // are not in the map are skipped without error.
                        string id = string.Format("{0}:{1}", kmipServerSpec.ClusterId.Id,
                                                    kmipServerSpec.Info.Name);
                        KeyManagementServer keyManagementServer = null;
                        if (kmsServerMap.TryGetValue(id, out keyManagementServer))
                        {
                            kmsServerListWithNewKey.Add(keyManagementServer);
                        }
                    }
                }
            }

            VMHost vmHost = null;
            hostDictionary.TryGetValue(hostVsanEncryptionHealthProxy.Hostname, out vmHost);
            return new VsanHostEncryptionHealthImpl(vmHost, aesniEnabled, hostVsanEncryptionIssues,
                errorMessage, changeInProgress, hostEncryptionEnabled, eraseDisksBeforeUse, clientCertificate,
                clientKey, dekGenerationId, kekId, kmsServerListWithNewKey.ToArray(), hostKeyId,
                hostVsanDisksHealth.ToArray(),
                hostVsanEncryptionHealthProxy.OverallKmsHealth, vsanKmsHealthList.ToArray());
        }

        /// <summary>
        /// Builds key-provider health from the KMIP servers result. The provider comes from
        /// keyProviderMap by KmsProviderId, and each server's health goes through
        /// GetVsanKmsServerHealthFromProxy.
        /// </summary>
        private static VsanKeyProviderHealth GetVsanKeyProviderHealthFromProxy(StorageClient client,
            Dictionary<String, KeyProvider> keyProviderMap,
            Dictionary<String, KeyManagementServer> kmsServerMap,
            VsanVcKmipServersHealth kmipServersHealthProxy)
        {
            KeyProvider keyProvider = null;
            // A null id skips the lookup, because TryGetValue throws on a null key. An unknown id
            // leaves the provider null.
            if (kmipServersHealthProxy.KmsProviderId != null)
            {
                keyProviderMap.TryGetValue(kmipServersHealthProxy.KmsProviderId, out keyProvider);
            }

            String errorMessage = null;
            if (kmipServersHealthProxy.Error != null)
            {
                errorMessage = kmipServersHealthProxy.Error.LocalizedMessage;
            }

            DateTime? clientCertExpireDate = kmipServersHealthProxy.ClientCertExpireDate;
            List<VsanKeyManagementServerHealth> kmsHealthList = new List<VsanKeyManagementServerHealth>();
            if (kmipServersHealthProxy.KmsHealth != null)
            {
                foreach (var kmsHealthProxy in kmipServersHealthProxy.KmsHealth)
                {
                    VsanKeyManagementServerHealth kmsHealth = GetVsanKmsServerHealthFromProxy(client,
                        kmsServerMap, kmsHealthProxy);
                    kmsHealthList.Add(kmsHealth);
                }
            }
            
            return new VsanKeyProviderHealthImpl(keyProvider, kmipServersHealthProxy.Health, errorMessage,
                kmipServersHealthProxy.ClientCertHealth, clientCertExpireDate, kmsHealthList.ToArray());
        }

        /// <summary>
        /// Finds the server by comparing names against the map values and takes the first match;
        /// the map is keyed by Id, so a lookup by name has to scan the values. If nothing matches,
        /// the server is null, but the health values are still reported.
        /// </summary>
        private static VsanKeyManagementServerHealth GetVsanKmsServerHealthFromProxy(StorageClient client,
            Dictionary<String, KeyManagementServer> kmsServerMap,
            VsanKmsHealth kmsHealthProxy)
        {
            KeyManagementServer keyManagementServer = kmsServerMap.Values
                .FirstOrDefault(p => p.Name == kmsHealthProxy.ServerName);

            String errorMessage = null;
            if (kmsHealthProxy.Error != null)
            {
                errorMessage = kmsHealthProxy.Error.LocalizedMessage;
            }

            DateTime? certExpireDate = kmsHealthProxy.CertExpireDate;
            return new VsanKeyManagementServerHealthImpl(keyManagementServer, kmsHealthProxy.TrustHealth,
                                                            kmsHealthProxy.Health, errorMessage, 
                                                            kmsHealthProxy.CertHealth, certExpireDate);
        }

        /// <summary>
        /// Translates issue strings to enum values by exact, case-sensitive match against ten
        /// lower-case strings. Unknown strings are dropped without error, so a list of only unknown
        /// issues gives an empty array. A null input also gives an empty array, never null.
        /// </summary>
        private static VsanEncryptionIssueType[] GetVsanEncryptionIssue(string[] vsanEncryptionIssue)
        {
            List<VsanEncryptionIssueType> encryptionIssues = new List<VsanEncryptionIssueType>();
            if (vsanEncryptionIssue != null)
            {
                foreach (string encryptionIssue in vsanEncryptionIssue)
                {
                    switch (encryptionIssue)
                    {
                        case "clientcertificateinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.CLIENTCERT_INCONSISTENT);
                            break;
                        case "clientkeyinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.CLIENTKEY_INCONSISTENT);
                            break;
                        case "dataencryptionkeyinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.DEK_INCONSISTENT);
                            break;
                        case "disabledwhenclusterenabled":
                            encryptionIssues.Add(VsanEncryptionIssueType.DISABLED);
                            break;
                        case "enabledwhenclusterdisabled":
                            encryptionIssues.Add(VsanEncryptionIssueType.ENABLED);
                            break;
                        case "erasedisksbeforeuseinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.ERASEDISK_CONFIG_INCONSISTENT);
                            break;
                        case "hostkeyinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.HOSTKEY_INCONSISTENT);
                            break;
                        case "keyencryptionkeyinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.KEK_INCONSISTENT);
                            break;
                        case "kmsinfoinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.KMS_INFO_INCONSISTENT);
                            break;
                        case "servercertificatesinconsistent":
                            encryptionIssues.Add(VsanEncryptionIssueType.SERVERCERT_INCONSISTENT);
                            break;
                     }
                }
            }

            return encryptionIssues.ToArray();
        }

        /// <summary>
        /// Converts the enum to its constant string. A value without a case returns
        /// VsanConstants.UNKNOWN_TYPE instead of null.
        /// </summary>
        internal static string GetVsanPerfContributorEntityTypeString(VsanPerfContributorEntityType type)
        {
            string retValue = null;
            switch (type)
            {
                case VsanPerfContributorEntityType.VIRTUAL_MACHINE:
                    retValue = VsanConstants.VIRTUAL_MACHINE;
                    break;
                case VsanPerfContributorEntityType.DISK_GROUP:
                    retValue = VsanConstants.DISK_GROUP;
                    break;
                case VsanPerfContributorEntityType.HOST_DOMCLIENT:
                    retValue = VsanConstants.HOST_DOMCLIENT;
                    break;
                case VsanPerfContributorEntityType.HOST_DOMCOMP:
                    retValue = VsanConstants.HOST_DOMCOMP;
                    break;
                case VsanPerfContributorEntityType.VSAN_ESA_DISK_LAYER:
                    retValue = VsanConstants.VSAN_ESA_DISK_LAYER;
                    break;
                default:
                    retValue = VsanConstants.UNKNOWN_TYPE;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Converts contributor metric ids the same way: twelve named cases, and any other value
        /// gives UNKNOWN_TYPE.
        /// </summary>
        internal static string GetVsanPerfContributorMetricIdTypeString(VsanPerfContributorMetricIdType type)
        {
            string retValue = null;
            switch (type)
            {
                case VsanPerfContributorMetricIdType.IOPS_READ:
                    retValue = VsanConstants.IOPS_READ;
                    break;
                case VsanPerfContributorMetricIdType.IOPS_WRITE:
                    retValue = VsanConstants.IOPS_WRITE;
                    break;
                case VsanPerfContributorMetricIdType.THROUGHPUT_READ:
                    retValue = VsanConstants.THROUGHPUT_READ;
                    break;
                case VsanPerfContributorMetricIdType.THROUGHPUT_WRITE:
                    retValue = VsanConstants.THROUGHPUT_WRITE;
                    break;
                case VsanPerfContributorMetricIdType.LATENCY_READ:
                    retValue = VsanConstants.LATENCY_READ;
                    break;
                case VsanPerfContributorMetricIdType.LATENCY_WRITE:
                    retValue = VsanConstants.LATENCY_WRITE;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_READ_IOPS:
                    retValue = VsanConstants.CAPACITY_READ_IOPS;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_WRITE_IOPS:
                    retValue = VsanConstants.CAPACITY_WRITE_IOPS;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_READ_THROUGHPUT:
                    retValue = VsanConstants.CAPACITY_READ_THROUGHPUT;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_WRITE_THROUGHPUT:
                    retValue = VsanConstants.CAPACITY_WRITE_THROUGHPUT;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_READ_LATENCY:
                    retValue = VsanConstants.CAPACITY_READ_LATENCY;
                    break;
                case VsanPerfContributorMetricIdType.CAPACITY_WRITE_LATENCY:
                    retValue = VsanConstants.CAPACITY_WRITE_LATENCY;
                    break;
                default:
                    retValue = VsanConstants.UNKNOWN_TYPE;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Converts an object type to its server string. GetVsanObjectTypeFromString is its inverse
        /// for the eight listed types, and any other value gives UNKNOWN_TYPE. The iSCSI target and
        /// LUN strings are the same constants the space-usage method switches on.
        /// </summary>
        internal static string GetVsanObjectTypeString(VsanObjectType type)
        {
            string retValue = null;
            switch (type)
            {
                case VsanObjectType.ISCSI_HOME:
                    retValue = VsanConstants.VSAN_ISCSI_TARGET_HOME_SPACE_NAME;
                    break;
                case VsanObjectType.ISCSI_LUN:
                    retValue = VsanConstants.VSAN_ISCSI_LUN_NAME;
                    break;
                case VsanObjectType.ISCSI_TARGET:
                    retValue = VsanConstants.VSAN_ISCSI_TARGET_NAME;
                    break;
                case VsanObjectType.StatsDb:
                    retValue = VsanConstants.STATS_DB_TYPE;
                    break;
                case VsanObjectType.VDisk:
                    retValue = VsanConstants.VDISK_TYPE;
                    break;
                case VsanObjectType.VMem:
                    retValue = VsanConstants.VMEM_TYPE;
                    break;
                case VsanObjectType.VmNamespace:
                    retValue = VsanConstants.NAMESPACE_TYPE;
                    break;
                case VsanObjectType.VmSwap:
                    retValue = VsanConstants.VMSWAP_TYPE;
                    break;
                default:
                    retValue = VsanConstants.UNKNOWN_TYPE;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Converts a string to an object type. Unknown strings and null give Unknown, so
        /// converting Unknown back yields UNKNOWN_TYPE and not the original string.
        /// </summary>
        internal static VsanObjectType GetVsanObjectTypeFromString(string type)
        {
            VsanObjectType retValue = VsanObjectType.Unknown;
                switch (type)
            {
                case VsanConstants.VSAN_ISCSI_TARGET_HOME_SPACE_NAME:
                    retValue = VsanObjectType.ISCSI_HOME;
                    break;
                case VsanConstants.VSAN_ISCSI_LUN_NAME:
                    retValue = VsanObjectType.ISCSI_LUN;
                    break;
                case VsanConstants.VSAN_ISCSI_TARGET_NAME:
                    retValue = VsanObjectType.ISCSI_TARGET;
                    break;
                case VsanConstants.STATS_DB_TYPE:
                    retValue = VsanObjectType.StatsDb;
                    break;
                case VsanConstants.VDISK_TYPE:
                    retValue = VsanObjectType.VDisk;
                    break;
                case VsanConstants.VMEM_TYPE:
                    retValue = VsanObjectType.VMem;
                    break;
                case VsanConstants.NAMESPACE_TYPE:
                    retValue = VsanObjectType.VmNamespace;
                    break;
                case VsanConstants.VMSWAP_TYPE:
                    retValue = VsanObjectType.VmSwap;
                    break;
                default:
                    retValue = VsanObjectType.Unknown;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Only the normal-component and witness strings are recognised. Anything else, including
        /// null, gives Unknown.
        /// </summary>
        internal static VsanComponentType GetVsanComponentTypeByString(string componentType)
        {
            VsanComponentType retValue = VsanComponentType.Unknown;
            switch (componentType)
            {
                case VsanConstants.COMPONENT_TYPE_NORMAL:
                    retValue = VsanComponentType.Component;
                    break;
                case VsanConstants.COMPONENT_TYPE_WITNESS:
                    retValue = VsanComponentType.Witness;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Turns a WCF FaultException into a ViError by reading its SOAP fault detail; a fault
        /// with no detail gives an error with the fault's reason.
        /// </summary>
        internal static VimException.ViError ConvertFaultExceptionToViError(
            this FaultException faultException, VIObject targetObject, string errorId, string connectionId)
        {
            VimException.ViError viError = null;

            // Converts FaultException to MessageFault which has a details property
            MessageFault fault = faultException.CreateMessageFault();
            // The detail reader is requested only when a detail exists. Without one, the method
            // goes straight to its last line.
            if (fault.HasDetail)
            {
                // Gets the details of the fault
                XmlDictionaryReader faultRead = fault.GetReaderAtDetailContents();
                // The XmlDocument serves only as the owner of the node that ReadNode creates.
                XmlDocument faultDetails = new XmlDocument();

                // Reads the fault details into XmlDocument
                XmlNode faultDetail = faultDetails.ReadNode(faultRead);

                viError = GetViErrorFromFaultDetail(faultDetail, targetObject, connectionId, errorId, faultException.Message);
            }

            // GetViErrorFromFaultDetail always returns a new ViError, so this fallback is used
            // only for faults without a detail.
            return viError ?? new VimException.ViError(errorId, VimException.ErrorCategory.InvalidArgument, faultException.Message, connectionId: connectionId);
        }

        /// <summary>
        /// Builds the ViError for a SOAP fault detail. The message is chosen from the fault
        /// element's name and, for VsanFaultFault, from the faultMessage key. Every result is then
        /// put after the common server-fault text. The category starts as InvalidArgument and each branch
        /// below may change it.
        /// </summary>
        internal static VimException.ViError GetViErrorFromFaultDetail(
            XmlNode faultDetail, VIObject targetObject, string connectionId, string errorId, string exceptionMessage = null)
        {
            // Default
            VimException.ErrorCategory errCategory = VimException.ErrorCategory.InvalidArgument;
            string errMessage = null;

            // This exact exception message is checked first and wins over any detail element.
            // faultDetail is read only in the else branch, so a null faultDetail is accepted only
            // together with this message.
            if (!string.IsNullOrEmpty(exceptionMessage) && exceptionMessage.Equals("vSAN file service not enabled"))
            {
                errMessage = exceptionMessage;
                errCategory = VimException.ErrorCategory.ResourceUnavailable;
            }
            else
            {
                // Name is the qualified element name, so the cases match only when the detail
                // element has no namespace prefix.
                string faultType = faultDetail.Name;
                switch (faultType)
                {
                    // The category becomes ResourceUnavailable even when the inner XML lacks the
                    // marker. In that case errMessage stays null and the final text is just the
                    // common prefix. targetObject must be non-null when the marker is present.
                    case "NotFoundFault":
                        // Seems we hit below error, when trying to retrieve ISCSI service without enabling it.
                        // The error this time is: InnerXml ="<objectId>RVsanIscsiTargetSystem-vsan-iscsi-target-system</objectId><entityId>RVsanIscsiTargetSystem-vsan-iscsi-target-system</entityId>"
                        if (faultDetail.InnerXml.Contains(VsanConstants.FAULT_MSTERNOTFOUND))
                        {
                            errMessage = string.Format(Strings.Storage_Impl_VsanServiceImpl_PerfServiceNotEnabled,
                                targetObject.Name);
                        }

                        errCategory = VimException.ErrorCategory.ResourceUnavailable;
                        break;
                    case "FileNotFoundFault":
                        // This case uses targetObject?.Name, so it accepts a null target, which
                        // string.Format renders as empty text.
                        errMessage = string.Format(Strings.Storage_Impl_VsanServiceImpl_StatsDbNotfound,
                            targetObject?.Name);
                        errCategory = VimException.ErrorCategory.ResourceUnavailable;
                        break;
                    case "FileAlreadyExistsFault":
                        // This case and the next read targetObject.Name directly, so they need a
                        // target object.
                        errMessage = string.Format(Strings.Storage_Impl_VsanServiceImpl_PerfServiceAlreadyEnabled,
                            targetObject.Name);
                        errCategory = VimException.ErrorCategory.ResourceUnavailable;
                        break;
                    case "CannotCreateFileFault":
                        errMessage = string.Format(Strings.Storage_Impl_VsanServiceImpl_DatastoreNotCompatible,
                            targetObject.Name);
                        errCategory = VimException.ErrorCategory.InvalidArgument;
                        break;
                    case "InvalidArgumentFault":
                        // The extra text comes from faultMessage/message when a faultMessage
                        // element exists. Only when faultMessage is absent is invalidProperty
                        // checked, and then the detail's whole InnerText is used. With neither,
                        // the text is empty, and the final TrimEnd removes the trailing space.
                        string messageString = "";
                        //Check if the inner tag is faultMessage methodFault.fault.faultMessage[0].arg[0].value;
                        XmlNode faultMessageNode = faultDetail["faultMessage"];
                        if (faultMessageNode != null)
                        {
                            // The XmlNode string indexer returns the first child element with that
                            // name, or null when there is none.
                            XmlNode argNode = faultMessageNode["message"];
                            if (argNode != null)
                                messageString = argNode.InnerText;
                        } else
                        if (faultDetail["invalidProperty"] != null)
                            messageString = faultDetail.InnerText;

                        errMessage = $"{Strings.Storage_Impl_VsanServiceImpl_InvalidArgumentFault} {messageString}";
                        errCategory = VimException.ErrorCategory.InvalidArgument;
                        break;
                    case "NotEnoughLicensesFault":
                        // The detail's full InnerText fills the second format slot, after the
                        // optional target name.
                        errMessage = string.Format(Strings.Storage_Impl_VsanServiceImpl_NotEnoughLicensesFault,
                            targetObject?.Name, faultDetail.InnerText);
                        errCategory = VimException.ErrorCategory.ResourceUnavailable;
                        break;
                    case "VsanFaultFault":
                        // Each branch below that copies faultMessage.InnerText gets the text of
                        // all its child elements joined together (key, argument keys and values,
                        // and message), not the message element alone. If faultMessage or key is
                        // missing, errMessage stays null and only the common prefix is reported,
                        // with InvalidArgument.
                        XmlNode faultMessage = faultDetail["faultMessage"];
                        if (faultMessage != null)
                        { 
                            XmlNode keyNode = faultMessage["key"];
                            // The key tests run in order and the first match wins. Because the
                            // Contains and StartsWith tests cover whole families of keys, a key
                            // that matches an earlier family test never reaches a later branch.
                            if (keyNode != null)
                            {
                                // Exception is thrown when trying to specify an invalid network interface for ISCSI service
                                //     '<faultMessage xsi:type="LocalizableMessage">' +
                                //     '<key>com.evteto.vsan.iscsi.fault.common</key>' +
                                //     '<arg xsi:type="KeyAnyValue">' + '<key>computeResource</key><value xsi:type="string">domain-c8</value>' + '</arg>' +
                                //     '<arg xsi:type="KeyAnyValue">' + '<key>datacenter</key><value xsi:type="string">vsandatacenter0</value>' + '</arg>' +
                                //     '<arg xsi:type="KeyAnyValue">' + '<key>msg</key><value xsi:type="string">invalid network interface: vmk.',
                                // '</value>' + '</arg>' +
                                // '<message>globalMessageText</message>' + '</faultMessage>' + 
                                if (keyNode.InnerText == VsanConstants.FAULT_COMMON)
                                {
                                    // Common iSCSI faults, such as an invalid network interface,
                                    // keep the full faultMessage text with InvalidArgument.
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                // '<faultMessage xsi:type="LocalizableMessage">' +
                                // '<key>com.evteto.vsan.health.msg.silent.testid.invalid</key>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>computeResource</key><value xsi:type="string">domain-c8</value>' + '</arg>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>datacenter</key><value xsi:type="string">vsandatacenter0</value>' + '</arg>' +
                                // '<message>globalMessageText</message>' + '</faultMessage>' + 
                                else if (keyNode.InnerText == VsanConstants.SILENT_TESTID_INVALID)
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                // '<faultMessage xsi:type="LocalizableMessage">' +
                                // '<key>com.evteto.vsan.health.msg.silent.testid.nonexist</key>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>computeResource</key><value xsi:type="string">domain-c8</value>' + '</arg>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>datacenter</key><value xsi:type="string">vsandatacenter0</value>' + '</arg>' +
                                // '<message>globalMessageText</message>' + '</faultMessage>' + 
                                else if (keyNode.InnerText == VsanConstants.SILENT_TESTID_NONEXIST)
                                {
                                    // This is the only key in this list mapped to ObjectNotFound.
                                    // The silent-settings error below is the only one mapped to
                                    // ResourceConflict.
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.ObjectNotFound;
                                }
                                // '<faultMessage xsi:type="LocalizableMessage">' +
                                // '<key>com.evteto.vsan.health.msg.silent.setting.error</key>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>computeResource</key><value xsi:type="string">domain-c8</value>' + '</arg>' +
                                // '<arg xsi:type="KeyAnyValue">' + '<key>datacenter</key><value xsi:type="string">vsandatacenter0</value>' + '</arg>' +
                                // '<message>globalMessageText</message>' + '</faultMessage>' + 
                                else if (keyNode.InnerText == VsanConstants.SILENT_SETTINGS_ERROR)
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.ResourceConflict;
                                }
                                // '<faultMessage xsi:type="LocalizableMessage">' +
                                // '<key>com.evteto.vsan.clustermgmt.reconfig.msg.exceedRebalanceThreshold</key>' +
                                else if (keyNode.InnerText == VsanConstants.FAULT_DISKBALANCEDECOMMISSION)
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                // '<faultMessage xsi:type="LocalizableMessage">' +
                                // '<key>com.evteto.vsan.clustermgmt.reconfig.msg.invaliddatastoreinfo</key>'
                                // or
                                // '<key>com.evteto.vsan.clustermgmt.reconfig.msg.localdatastoreasremote</key>'
                                else if (keyNode.InnerText == VsanConstants.FAULT_MSG_LOCALDATASTORE_AS_REMOTE ||
                                    keyNode.InnerText == VsanConstants.FAULT_MSG_INVALIDDATASTORE_INFO)
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText.Contains("com.evteto.vsan.securewipe."))
                                {
                                    // The test above is a substring match, so every key that
                                    // contains this family text is handled the same way.
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText == "com.evteto.vsan.clustermgmt.reconfig.msg.supportedconfigcheck")
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText == "com.evteto.vsan.clusterconf" +
                                        "igprecheck.reason.notsupportedconfigsforvsanesa")
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (string.IsNullOrEmpty(keyNode.InnerText))
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText == VsanConstants.FAULT_MSG_EXOLFEAT)
                                {
                                    errMessage = faultMessage.InnerText;
                                    // The message is cut to start at its first "Exclusive". For
                                    // example, "Cannot apply. Exclusive features ..." becomes
                                    // "Exclusive features ...". The text is expected to contain
                                    // that word.
                                    int start = errMessage.IndexOf("Exclusive");
                                    errMessage = errMessage.Substring(start);
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText.StartsWith(VsanConstants.FAULT_MSG_REMOTEDATASTORE))
                                {
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.InvalidArgument;
                                }
                                else if (keyNode.InnerText.StartsWith(VsanConstants.FAULT_MSG_STORAGEMODENOTSUPPORTED))
                                {
                                    // Keys starting with the storage-mode prefix are the only ones
                                    // in this list reported as ResourceUnavailable.
                                    errMessage = faultMessage.InnerText;
                                    errCategory = VimException.ErrorCategory.ResourceUnavailable;
                                }
                                else
                                {
                                    // Keys without a special case go through the key table, which
                                    // also sets the category. An unknown key yields the generic
                                    // unknown-server-error text.
                                    errMessage = GetVsanFaultMessageFromKey(keyNode.InnerText,
                                        targetObject?.Name, out errCategory);
                                }
                            }
                            
                        }

                        break;
                    default:
                        // Any other element name gives the generic unknown-error text followed by
                        // the exception message. A null exceptionMessage leaves only the generic
                        // text once the trailing space is trimmed.
                        errMessage = $"{Strings.StorageImpl_VsanServiceImpl_UnknownServerError} {exceptionMessage}";
                        errCategory = VimException.ErrorCategory.InvalidArgument;
                        break;
                }
            }

            // Every message, including the special cases, follows the common server-fault text.
            errMessage = $"{Strings.Storage_Impl_VsanServiceImpl_VsanServerFault} {errMessage}".TrimEnd();
            // TrimEnd on the line above removes the space left when errMessage is null or empty.
            // The ViError carries the caller's errorId and connectionId unchanged; only the
            // category and the message come from the fault.
            return new VimException.ViError(errorId, errCategory, errMessage, connectionId: connectionId);
        }

        /// <summary>
        /// Maps a fault key to a message and a category, and always assigns the out parameter.
        /// Three known keys give formatted ResourceUnavailable messages naming the target. Any
        /// other key is looked up as a Strings resource and gets InvalidArgument.
        /// </summary>
        internal static string GetVsanFaultMessageFromKey(string key, string targetObjectName,
            out VimException.ErrorCategory errorCategory)
        {
                switch (key)
                {
                    case VsanConstants.FAULT_ISCSI_NOTENABLED:
                        errorCategory = VimException.ErrorCategory.ResourceUnavailable;
                        return string.Format(Strings.StorageImpl_VsanServiceImpl_IscsiTargetServiceNotEnabled,
                            targetObjectName);
                    case VsanConstants.NOT_SUPPORTED_VSAN_ESA:
                        errorCategory = VimException.ErrorCategory.ResourceUnavailable;
                        return string.Format(Strings.Storage_Impl_VsanServiceImpl_NotSupportedinVsanESA,
                            targetObjectName);
                    case VsanConstants.TARGET_NOT_SUPPORTED:
                        errorCategory = VimException.ErrorCategory.ResourceUnavailable;
                        return string.Format(Strings.Storage_Impl_VsanServiceImpl_NotSupportedWithTarget,
                            targetObjectName);
                    default:
                        errorCategory = VimException.ErrorCategory.InvalidArgument;
                        // The resource lookup turns dots into underscores, so key "a.b.c" looks
                        // for a Strings property named "a_b_c". A miss returns the key itself,
                        // which the test below rejects, just as it rejects the empty constant.
                        String errorMessage = ConvertLocalizableMessageToString(key);
                        if (errorMessage != VsanConstants.EMPTY_STRING && errorMessage != key)
                            return errorMessage;
                        else
                            break;
                }

                // Reached only from the default case when the lookup found nothing usable.
                // errorCategory was already set to InvalidArgument there.
                return Strings.StorageImpl_VsanServiceImpl_UnknownServerError;
        }

        /// <summary>
        /// Returns the local name of the first detail element, such as "VsanFaultFault", or null
        /// when the fault has no detail. LocalName drops any namespace prefix, unlike the Name test
        /// in GetViErrorFromFaultDetail.
        /// </summary>
        internal static string GetFaultTypeFromFaultException(FaultException faultException)
        {
            // Converts FaultException to MessageFault which has a details property
            MessageFault fault = faultException.CreateMessageFault();
            if (fault.HasDetail)
            {
                return fault.GetReaderAtDetailContents().LocalName;
            }

            return null;
        }

        /// <summary>
        /// Maps permission strings to access types by exact match. Null and unrecognised strings
        /// give the unknown type instead of failing.
        /// </summary>
        internal static VsanFileShareAccessType GetVsanFileShareAccessType(string vsanFileShareAccessType)
        {
            VsanFileShareAccessType accessType = VsanFileShareAccessType.FILESHARE_ACCESSTYPE_UNKNOWN;
            if (vsanFileShareAccessType != null)
            {
                switch (vsanFileShareAccessType)
                {
                    case VsanConstants.FILEPERMISSION_NOACCESS:
                        accessType = VsanFileShareAccessType.FILESHARE_ACCESSTYPE_NO_ACCESS;
                        break;
                    case VsanConstants.FILEPERMISSION_READONLY:
                        accessType = VsanFileShareAccessType.FILESHARE_ACCESSTYPE_READ_ONLY;
                        break;
                    case VsanConstants.FILEPERMISSION_READWRITE:
                        accessType = VsanFileShareAccessType.FILESHARE_ACCESSTYPE_READ_WRITE;
                        break;
                }
            }

            return accessType;
        }

        /// <summary>
        /// Reverse mapping. The unknown type has its own constant, so only an enum value outside
        /// the four cases returns null.
        /// </summary>
        internal static string GetVsanFileShareAccessTypeString(VsanFileShareAccessType vsanFileShareAccessType)
        {
            string accessType = null;
            switch (vsanFileShareAccessType)
            {
                case VsanFileShareAccessType.FILESHARE_ACCESSTYPE_NO_ACCESS:
                    accessType = VsanConstants.FILEPERMISSION_NOACCESS;
                    break;
                case VsanFileShareAccessType.FILESHARE_ACCESSTYPE_READ_ONLY:
                    accessType = VsanConstants.FILEPERMISSION_READONLY;
                    break;
                case VsanFileShareAccessType.FILESHARE_ACCESSTYPE_READ_WRITE:
                    accessType = VsanConstants.FILEPERMISSION_READWRITE;
                    break;
                case VsanFileShareAccessType.FILESHARE_ACCESSTYPE_UNKNOWN:
                    accessType = VsanConstants.FILESHARE_ACCESSTYPE_UNKNOWN;
                    break;
            }

            return accessType;
        }

        /// <summary>
        /// Maps a health perspective to the server's view string, and a value without a case
        /// returns null. Some members use constants whose names differ from the enum name; for
        /// example, STRETCHED_CREATION_VIEW uses CreateExtendClusterView.
        /// </summary>
        internal static string GetVsanHealthPerspectiveTypeString(VsanHealthPerspectiveType vsanHealthPerspectiveType)
        {
            string viewString = null;
            switch (vsanHealthPerspectiveType)
            {
                case VsanHealthPerspectiveType.DEFAULT_VIEW:
                    viewString = VsanConstants.defaultView;
                    break;
                case VsanHealthPerspectiveType.DEPLOY_ASSIST:
                    viewString = VsanConstants.deployAssist;
                    break;
                case VsanHealthPerspectiveType.STRETCHED_CREATION_VIEW:
                    viewString = VsanConstants.CreateExtendClusterView;
                    break;
                case VsanHealthPerspectiveType.BEFORE_CONFIGURE_HOST:
                    viewString = VsanConstants.beforeConfigureHost;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_PRE_PERSPECTIVE:
                    viewString = VsanConstants.upgradePreCheck;
                    break;
                case VsanHealthPerspectiveType.VSAN_UPGRADE_PRE_PERSPECTIVE:
                    viewString = VsanConstants.vsanUpgradePreCheck;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_BEFORE_EXIT_MM:
                    viewString = VsanConstants.upgradeBeforeExitMM;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_AFTER_EXIT_MM:
                    viewString = VsanConstants.upgradeAfterExitMM;
                    break;
                case VsanHealthPerspectiveType.VSAN_UPGRADE_BEFORE_EXIT_MM:
                    viewString = VsanConstants.vsanUpgradeBeforeExitMM;
                    break;
                case VsanHealthPerspectiveType.VSAN_UPGRADE_AFTER_EXIT_MM:
                    viewString = VsanConstants.vsanUpgradeAfterExitMM;
                    break;
                case VsanHealthPerspectiveType.VMC_UPGRADE_PRECHECKS:
                    viewString = VsanConstants.vmcUpgradePreChecks;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_PRE_PERSPECTIVE_PMAN:
                    viewString = VsanConstants.upgradePreCheckPman;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_BEFORE_EXIT_MM_PMAN:
                    viewString = VsanConstants.upgradeBeforeExitMMPman;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_AFTER_EXIT_MM_PMAN:
                    viewString = VsanConstants.upgradeAfterExitMMPman;
                    break;
                case VsanHealthPerspectiveType.IN_PLACE_UPGRADE_SERVICE_MODE:
                    viewString = VsanConstants.inPlaceUpgradeServiceMode;
                    break;
                case VsanHealthPerspectiveType.VMC_UPGRADE_PRE_PERSPECTIVE_PMAN:
                    viewString = VsanConstants.upgradePreCheckPmanForVMC;
                    break;
                case VsanHealthPerspectiveType.VMC_UPGRADE_BEFORE_EXIT_MM_PMAN:
                    viewString = VsanConstants.upgradeBeforeExitMMPmanForVMC;
                    break;
                case VsanHealthPerspectiveType.VMC_UPGRADE_AFTER_EXIT_MM_PMAN:
                    viewString = VsanConstants.upgradeAfterExitMMPmanForVMC;
                    break;
                case VsanHealthPerspectiveType.CLUSTER_POWER_OFF_PRECHECK:
                    viewString = VsanConstants.clusterPowerOffPrecheck;
                    break;
                case VsanHealthPerspectiveType.VSAN_ESA_PRE_CHECKS:
                    viewString = VsanConstants.VSAN_ESA_PRE_CHECKS;
                    break;
                case VsanHealthPerspectiveType.VCSA_INSTALLER_FOR_VSAN_ESA:
                    viewString = VsanConstants.VCSA_INSTALLER_FOR_VSAN_ESA;
                    break;
                case VsanHealthPerspectiveType.UPGRADE_PRE_PERSPECTIVE_FOR_VCF:
                    viewString = VsanConstants.upgradePreCheckForVCF;
                    break;
            }

            return viewString;
        }

        /// <summary>
        /// Copies each IP config into the Impl type, keeping order and length. A null input array
        /// throws on Length, and a null element throws when its fields are read.
        /// </summary>
        internal static VsanFileServerIPConfig[] GetVsanFileServiceIpConfig(VsanFileServiceIpConfig[] vsanFileServiceIpConfigs)
        {
            VsanFileServerIPConfig[] fsIpConfigs = new VsanFileServerIPConfig[vsanFileServiceIpConfigs.Length];
            for (int i = 0; i < vsanFileServiceIpConfigs.Length; i++)
            {
                fsIpConfigs[i] = new VsanFileServerIPConfigImpl(vsanFileServiceIpConfigs[i].Gateway,
                    vsanFileServiceIpConfigs[i].IsPrimary, vsanFileServiceIpConfigs[i].IpAddress,
                    vsanFileServiceIpConfigs[i].SubnetMask, vsanFileServiceIpConfigs[i].Fqdn);
            }

            return fsIpConfigs;
        }

        /// <summary>
        /// Null input gives null, not an empty table. Hashtable.Add throws ArgumentException on a
        /// repeated key and ArgumentNullException on a null key, so the source pairs must have
        /// distinct, non-null keys.
        /// </summary>
        internal static Hashtable ConvertKeyValueToHashtable(KeyValue[] dict)
        {
            if (dict == null) return null;

            Hashtable table = new Hashtable();
            foreach (KeyValue kv in dict)
            {
                table.Add(kv.Key, kv.Value);
            }

            return table;
        }

        /// <summary>
        /// Reverse conversion. Keys and values are cast to string, so any entry that is not a
        /// string throws InvalidCastException. The entries follow the Hashtable's enumeration
        /// order, which is not the order in which they were added.
        /// </summary>
        internal static KeyValue[] ConvertHashtableToKeyValue(Hashtable tab)
        {
            if (tab == null) return null;

            KeyValue[] array = new KeyValue[tab.Count];
            int index = 0;
            foreach (DictionaryEntry entry in tab)
            {
                var pair = new KeyValue();
                pair.Key = (string)entry.Key;
                pair.Value = (string)entry.Value;
                array[index] = pair;
                index++;
            }

            return array;
        }

        /// <summary>
        /// Parses sizes such as "512MB", "20G" or "1.5TB" into GB. The number is parsed with the
        /// invariant culture, so a dot is the decimal separator. "20G" returns 20, "1.5TB" returns
        /// 1.5 times VsanConstants.TB_IN_1GB, and "512MB" returns 512 divided by
        /// VsanConstants.MB_IN_1GB.
        /// </summary>
        internal static decimal? GetGBFromString(string capacity)
        {
            if (capacity == null) return null;
            // The pattern check runs before parsing, so text such as "abc" or "10" returns null
            // without reaching decimal.TryParse.
            var match = CAPACITY_REGEX.Match(capacity);
            if (!match.Success) return null;

            decimal cap = 0;
            // Group 1 is the number part. A string such as "1.2.3GB" passes the pattern but fails
            // here and returns null.
            if (!decimal.TryParse(match.Groups[1].Value, System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture, out cap)) return null;

            // The unit letter always follows at least one number character, so its index is
            // greater than 0. Only one of M, G or T can appear in a matched string, so the order
            // of these tests does not change the result.
            if (capacity.IndexOf("M", StringComparison.CurrentCultureIgnoreCase) > 0) // MB
            {
                return cap / VsanConstants.MB_IN_1GB;
            }
            if (capacity.IndexOf("G", StringComparison.CurrentCultureIgnoreCase) > 0) // GB
            {
                return cap;
            }
            if (capacity.IndexOf("T", StringComparison.CurrentCultureIgnoreCase) > 0) // TB
            {
                return cap * VsanConstants.TB_IN_1GB;
            }

            return null;
        }

        /// <summary>
        /// Converts a file share proxy into a VsanFileShareImpl. Config and Runtime must be
        /// present, and Runtime.Hostname must be non-null for the host lookup. Labels and access
        /// points become Hashtables, which are null when absent. Quota strings go through
        /// GetGBFromString, so a quota that cannot be parsed is reported as null.
        /// </summary>
        internal static VsanFileShareInterop GetVsanFileShareFromProxy(EvteTo.Vsan.Views.VsanFileShare fileShare, 
            EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService.VsanFileServiceDomain fsDomain,
            Dictionary<String, VMHost> hostDictionary, StorageClient client)
        {
            Hashtable labels = ConvertKeyValueToHashtable(fileShare.Config.Labels);
            Hashtable accessPoints = ConvertKeyValueToHashtable(fileShare.Runtime.AccessPoints);

            VsanFileShareNetworkPermission[] fileShareNetworkPermission = null;
            // An empty permission array is treated like a missing one and leaves the result null,
            // not an empty array.
            if (fileShare.Config.Permission != null && fileShare.Config.Permission.Length > 0)
            {
                fileShareNetworkPermission = new VsanFileShareNetworkPermission[fileShare.Config.Permission.Length];

                for (int i = 0; i < fileShareNetworkPermission.Length; i++)
                {
                    fileShareNetworkPermission[i] = new VsanFileShareNetworkPermissionImpl(
                        fileShare.Config.Permission[i].AllowRoot, 
                        fileShare.Config.Permission[i].Ips,
                        GetVsanFileShareAccessType(fileShare.Config.Permission[i].Permissions)
                        );
                }
            }

            SpbmStoragePolicy spbmStoragePolicy = null;
            
            if (fileShare.Config.StoragePolicy != null)
            {
                // Only a VirtualMachineDefinedProfileSpec yields a policy, built with the client's
                // connection id. Any other spec type leaves the policy null.
                var policySpec = fileShare.Config.StoragePolicy as VirtualMachineDefinedProfileSpec;

                if (policySpec != null)
                    spbmStoragePolicy = new SpbmStoragePolicyImpl(policySpec.ProfileId,
                        client.VIClient.ConnectionId);
            }

            string managedBy = fileShare.Runtime.ManagedBy;
            decimal? usedCapacity = GetGBFromBytes(fileShare.Runtime.UsedCapacity);
            decimal? quotaInGb = GetGBFromString(fileShare.Config.Quota);
            decimal? softQuotaInGb = GetGBFromString(fileShare.Config.SoftQuota);
            VMHost hostInfo = null;
            
            // A hostname missing from hostDictionary leaves hostInfo null, and the share is still
            // returned.
            hostDictionary.TryGetValue(fileShare.Runtime.Hostname, out hostInfo);
            
            return new VsanFileShareImpl(client, labels, fileShare.Config.Name, fileShareNetworkPermission,
               quotaInGb, softQuotaInGb, spbmStoragePolicy, fileShare.Uuid, fsDomain,
               accessPoints, fileShare.Runtime.Address, usedCapacity, fileShare.Runtime.VsanObjectUuids,
               hostInfo, managedBy);
        }


        /// <summary>
        /// Formats a GB value in the largest whole unit within 0.0001, trying TB first, then GB,
        /// else whole MB. For 2048 the TB value is 2 with a difference of 0, giving "2TB". For 1.5,
        /// neither the TB test nor the GB test passes (the GB value rounds to 2, a difference of
        /// 0.5), so the result is 1.5 times MB_IN_1GB, truncated, with an "MB" suffix. Null and
        /// negative sizes give null, and 0 gives "0" with no unit.
        /// </summary>
        internal static string ConvertGBToString(decimal? size)
        {
            if (size == null || size < 0) return null;

            if (size.Value == 0) return "0";

            // Adding 0.5 before the cast rounds a non-negative value to the nearest whole number.
            long TBValue = (long)((double)size.Value / 1024 + 0.5);
            if (Math.Abs((double)size.Value / 1024 - TBValue) < 0.0001)
                return string.Format("{0}TB", TBValue);

            long GBValue = (long)((double)size.Value + 0.5);
            if (Math.Abs((double)size.Value - GBValue) < 0.0001)
                return string.Format("{0}GB", GBValue);

            // The cast truncates any fraction of an MB.
            long MBValue = (long)(size.Value * VsanConstants.MB_IN_1GB);
            return $"{MBValue}MB";
        }

        /// <summary>
        /// Prefers the ready text in Message. Without it, Key is resolved through the resource
        /// lookup below. A null message, or one with neither field, gives an empty string.
        /// </summary>
        internal static string ConvertLocalizableMessageToString(LocalizableMessage localizableMessage)
        {
            if (localizableMessage == null)
            {
                return "";
            }

            if (localizableMessage.Message != null)
            {
                return localizableMessage.Message;
            }

            if (localizableMessage.Key != null)
            {
                return ConvertLocalizableMessageToString(localizableMessage.Key);
            }

            return "";
        }

        /// <summary>
        /// Resolves a key against the internal static properties of the Strings resource class by
        /// reflection, after replacing dots with underscores. When no such property exists the key
        /// itself is returned, so callers detect a miss by comparing the result with the key. Null
        /// gives an empty string.
        /// </summary>
        internal static string ConvertLocalizableMessageToString(string localizableMessageKey)
        {
            if (localizableMessageKey == null)
                return "";

            var prop = typeof(Strings)
                            .GetProperty(localizableMessageKey.Replace('.', '_'),
                                System.Reflection.BindingFlags.Static |
                                System.Reflection.BindingFlags.NonPublic);
            // GetValue with a null target reads the static property, and the result is cast to
            // string.
            if (prop != null)
                return (string)prop.GetValue(null, null);
            else
                return localizableMessageKey;
        }

        /// <summary>
        /// Numbers each message and puts a newline after every entry, so a non-empty result ends
        /// with a newline. Two messages give "Reason 1: …" and "Reason 2: …" on separate lines.
        /// Null gives an empty string, and a null element gives a numbered line with empty text.
        /// </summary>
        internal static string ConvertLocalizableMessageListToString(LocalizableMessage[] localizableMessages)
        {
            if (localizableMessages == null)
            {
                return "";
            }

            string result = "";
            int messageCounter = 0;
            foreach (LocalizableMessage localizableMessage in localizableMessages)
            {
                result = string.Format("{0}Reason {1}: {2}{3}", result, ++messageCounter,
                    ConvertLocalizableMessageToString(localizableMessage), Environment.NewLine);
            }

            return result;
        }

        /// <summary>
        /// Parses case-sensitively: the four known names map to their members, any other text maps
        /// to STATE_UNKNOWN, and null gives null. With the method below, "State_Unknown"
        /// round-trips to STATE_UNKNOWN through the default case.
        /// </summary>
        internal static VsanCapacityReservationState? ConvertStringToVsanCapacityReservationState(string state)
        {
            if (state == null)  return null;

            VsanCapacityReservationState? capacityReservationState = null;
            switch (state)
            {
                case "Enforced":
                    capacityReservationState =  VsanCapacityReservationState.Enforced;
                    break;
                case "Reported":
                    capacityReservationState = VsanCapacityReservationState.Reported;
                    break;
                case "Disabled":
                    capacityReservationState = VsanCapacityReservationState.Disabled;
                    break;
                case "Unsupported":
                    capacityReservationState = VsanCapacityReservationState.Unsupported;
                    break;
                default:
                    capacityReservationState = VsanCapacityReservationState.STATE_UNKNOWN;
                    break;
            }

            return capacityReservationState;
        }

        /// <summary>
        /// Null and STATE_UNKNOWN both produce "State_Unknown", so the string form cannot tell a
        /// missing state from an unknown one.
        /// </summary>
        internal static string ConvertVsanCapacityReservationStateToString(VsanCapacityReservationState? state)
        {
            string stateString;
            if (state == null)
                stateString = "State_Unknown";
            else
                switch (state)
                {
                    case VsanCapacityReservationState.Enforced:
                        stateString = "Enforced";
                        break;
                    case VsanCapacityReservationState.Reported:
                        stateString = "Reported";
                        break;
                    case VsanCapacityReservationState.Disabled:
                        stateString = "Disabled";
                        break;
                    case VsanCapacityReservationState.Unsupported:
                        stateString = "Unsupported";
                        break;
                    default:
                        stateString = "State_Unknown";
                        break;
                }

            return stateString;
        }

        /// <summary>
        /// Maps power-status values to server strings. Several strings differ from their enum
        /// names; for example, HOSTS_POWERED_ON gives "hostsOutOfMM" and HOST_POWER_OPS_DISABLED
        /// gives "vsanDOMPauseAllCCPsSet", so the string cannot be derived from the name. Null and
        /// unlisted values give "Type_Unknown".
        /// </summary>
        internal static string ConvertClusterPowerStatusToString(ClusterPowerStatusType? type)
        {
            string clusterStatus;
            if (type == null)
                clusterStatus = "Type_Unknown";
            else
                switch (type)
                {
                    case ClusterPowerStatusType.CLUSTER_POWERED_OFF:
                        clusterStatus = "clusterPoweredOff";
                        break;
                    case ClusterPowerStatusType.CLUSTER_POWERED_ON:
                        clusterStatus = "clusterPoweredOn";
                        break;
                    case ClusterPowerStatusType.HA_DISABLED:
                        clusterStatus = "haDisabled";
                        break;
                    case ClusterPowerStatusType.HA_ENABLED:
                        clusterStatus = "haEnabled";
                        break;
                    case ClusterPowerStatusType.HOSTS_INFRA_VMS_POWERED_OFF:
                        clusterStatus = "supportedVMsPoweredOff";
                        break;
                    case ClusterPowerStatusType.HOST_INFRA_VMS_POWERED_OFF:
                        clusterStatus = "vcVMPoweredOff";
                        break;
                    case ClusterPowerStatusType.HOST_MEMBERSHIP_UPDATE_DISABLED:
                        clusterStatus = "vsanMemberShipUpdateDisabled";
                        break;
                    case ClusterPowerStatusType.HOST_POWER_OPS_DISABLED:
                        clusterStatus = "vsanDOMPauseAllCCPsSet";
                        break;
                    case ClusterPowerStatusType.HOSTS_IN_MM:
                        clusterStatus = "hostsInMM";
                        break;
                    case ClusterPowerStatusType.HOSTS_POWERED_OFF:
                        clusterStatus = "hostsPoweredOff";
                        break;
                    case ClusterPowerStatusType.HOSTS_POWERED_ON:
                        clusterStatus = "hostsOutOfMM";
                        break;
                    case ClusterPowerStatusType.HOST_MEMBERSHIP_UPDATE_ENABLED:
                        clusterStatus = "vsanMemberShipUpdateEnabled";
                        break;
                    case ClusterPowerStatusType.HOST_POWER_OPS_ENABLED:
                        clusterStatus = "vsanDOMPauseAllCCPsUnset";
                        break;
                    case ClusterPowerStatusType.HOSTS_INFRA_VMS_POWERED_ON:
                        clusterStatus = "supportedVMsPoweredOn";
                        break;
                    case ClusterPowerStatusType.HOST_INFRA_VMS_POWERED_ON:
                        clusterStatus = "vcVMPoweredOn";
                        break;
                    case ClusterPowerStatusType.INFRA_VMS_RECORDED:
                        clusterStatus = "infraVMsRecorded";
                        break;
                    case ClusterPowerStatusType.HOSTS_RECORDED_INFRA_VM_POWERED_OFF:
                        clusterStatus = "hostsInfraVMsPoweredoff";
                        break;
                    case ClusterPowerStatusType.HOSTS_RECORDED_INFRA_VMS_POWERED_ON:
                        clusterStatus = "hostsInfraVMsPoweredon";
                        break;
                    default:
                        clusterStatus = "Type_Unknown";
                        break;
                }

            return clusterStatus;
        }
    }
}
