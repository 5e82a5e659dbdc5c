/*
 * Creates outpost output objects from an API summary. Status strings map to enums
 * case-insensitively and fall back to Unknown. The region becomes a region object on the same
 * connection, and the creation time is converted from Unix milliseconds. Host and capacity totals
 * are summed over the instance types. The public constructor takes values that have already been
 * worked out, so callers with their own figures can skip the summary.
 */
using System;
using System.Linq;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using static EvteTo.VimAutomation.Vmc.Impl.V1.Api.ApiUtil;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   /// <inheritdoc cref="VmcOutpost" />
   internal class VmcOutpostImpl : VmcNamedObjectImpl, VmcOutpostInterop
   {
      /// <inheritdoc />
      public static VmcOutpostImpl CreateFromApi(OutpostsSummary apiObject, string connectionId)
      {
         // Fails fast with ArgumentNullException before any field of the summary is read.
         if (apiObject == null)
         {
            throw new ArgumentNullException(nameof(apiObject));
         }

         // Matching ignores case, so "connected" and "CONNECTED" parse alike; text matching no
         // member leaves Unknown.
         var awsConnectionState = Enum.TryParse<AwsConnectionStatus>(apiObject.AwsConnectionStatus, true, out var readAwsConnStatus) ? readAwsConnStatus : AwsConnectionStatus.Unknown;
         var readinessState = Enum.TryParse<VmcOutpostReadiness>(apiObject.VmcOutpostReadinessState, true, out var readVmcOutpostReadiness) ? readVmcOutpostReadiness : VmcOutpostReadiness.Unknown;
         // Hosts are the sum of instance counts; each capacity weights the per-instance figure by
         // its count. Example: 2 instances at 36 GHz plus 1 at 48 GHz gives 3 hosts and 120 GHz.
         var hostsCount = apiObject?.InstanceTypeInfoList.Select(i => i.TotalInstanceCount).Sum() ?? 0;
         var cpuCapacityGHz = apiObject?.InstanceTypeInfoList.Select(i => i.TotalInstanceCount * i.CpuCapacityGhz).Sum() ?? 0;
         var memoryCapacityGiB = apiObject?.InstanceTypeInfoList.Select(i => i.TotalInstanceCount * i.MemoryCapacityGb).Sum() ?? 0;
         var storageCapacityGiB = apiObject?.InstanceTypeInfoList.Select(i => i.TotalInstanceCount * i.StorageCapacityGb).Sum() ?? 0;

         // Id is the outpost id and the name is the cloud outpost name; the region shares
         // connectionId, so its Uid sits under the same connection.
         return new VmcOutpostImpl(
            apiObject.VmcOutpostId, 
            apiObject.AwsOutpostName, 
            connectionId,
            awsConnectionState,
            readinessState,
            new VmcRegionImpl(apiObject.AwsRegion, connectionId),
            FromUnixTimeMiliseconds(apiObject.CreationTime),
            hostsCount,
            cpuCapacityGHz,
            memoryCapacityGiB,
            storageCapacityGiB);
      }

      /// <inheritdoc />
      public VmcOutpostImpl(string id, string name, string connectionId, AwsConnectionStatus awsConnectionState, VmcOutpostReadiness readinessState, VmcRegion region, DateTime createdTime, int hostsCount,
         double cpuCapacityGHz, double memoryCapacityGiB, double storageCapacityGiB) 
         : base(id, name, "Outpost", connectionId)
      {
         AwsConnectionState = awsConnectionState;
         ReadinessState = readinessState;
         Region = region;
         CreatedTime = createdTime;
         HostsCount = hostsCount;
         CpuCapacityGHz = cpuCapacityGHz;
         MemoryCapacityGiB = memoryCapacityGiB;
         StorageCapacityGiB = storageCapacityGiB;
      }

      /// <inheritdoc />
      public AwsConnectionStatus AwsConnectionState { get; }

      /// <inheritdoc />
      public VmcOutpostReadiness ReadinessState { get; }

      /// <inheritdoc />
      public VmcRegion Region { get; }

      /// <inheritdoc />
      public DateTime CreatedTime { get; }

      /// <inheritdoc />
      public int HostsCount { get; }

      /// <inheritdoc />
      public double CpuCapacityGHz { get; }

      /// <inheritdoc />
      public double MemoryCapacityGiB { get; }

      /// <inheritdoc />
      public double StorageCapacityGiB { get; }
   }
}
