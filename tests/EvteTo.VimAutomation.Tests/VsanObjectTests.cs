/*
 * Runs vSAN object scripts through the VsanTests preamble and checks each output line by its
 * index. Objects adds Claim, which turns vSAN on for Cluster-01 and builds a disk group on esx-01
 * from the c301 and c302 disks and one on esx-02 from the c401 and c402 disks. esx-03 gets no disk
 * group, and several results below depend on that. Lines produced by Err are checked with
 * Assert.Contains against part of the message; the rest use exact or pattern matches.
 */
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The vSAN object cmdlets of the Storage module (objects, components, resync, evacuation, maintenance-mode reports, disk wipes, runtime and performance statistics) against the VI and vSAN stand-ins.</summary>
   public class VsanObjectTests
   {
      // The preamble of VsanTests; Claim puts a disk group on esx-01 and esx-02: the home and disks of web-01 (esx-01) and db-01 (esx-02) become objects mirrored on them.
      private static string[] Objects(string body) => VsanTests.Vsan(@"
         function Claim { EnableVsan Cluster-01; foreach ($n in 3, 4) { $null = New-VsanDiskGroup -VMHost (VMHost ""esx-0$($n - 2).local"") -SsdCanonicalName ""naa.5000c500a1b2c${n}01"" -DataDiskCanonicalName ""naa.5000c500a1b2c${n}02"" -Confirm:$false } }
         " + body);

      [Fact]
      public void GetVsanObjectAndComponent_ListTheVmObjectsMirroredOnTheClaimedDisks()
      {
         // The two VMs give five objects: a namespace each, one disk for db-01 and two for web-01.
         // web-01's first disk has one ACTIVE component on each host's data disk, and 10
         // components in all fits two for each of the five objects. Passing all of esx-01's vSAN
         // disks is refused because its cache disk is among them.
         var result = Objects(@"
            Claim
            (Get-VsanObject -Cluster Cluster-01 | % { $_.VM.Name + ':' + $_.Type } | Sort-Object) -join ','
            $web = Get-VsanObject -VM web-01, db-01 -Type VDisk
            ($web | % { $_.VM.Name } | Sort-Object) -join ','
            (Get-VsanObject -Id $web[0].Id).VsanUuid -eq $web[0].VsanUuid
            (Get-VsanComponent -VsanObject $web[0] | % { $_.VsanDisk.CanonicalName + ':' + $_.Status } | Sort-Object) -join ','
            (Get-VsanComponent).Count
            Err { Get-VsanObject -VsanDisk (Get-VsanDisk -VMHost (VMHost esx-01.local)) -ErrorAction Stop }
            (Get-VsanObject -VM web-01 | % { '' + $_.Type + ':' + $_.StoragePolicy.Name + ':' + $_.ComplianceStatus + ':' + ($null -ne $_.TimeOfCheck) } | Sort-Object) -join ','
            EnableVsan Cluster-02; (Get-VsanComponent).Count");
         Assert.Equal("db-01:VDisk,db-01:VmNamespace,web-01:VDisk,web-01:VDisk,web-01:VmNamespace", result[0]);
         Assert.Equal("db-01,web-01,web-01", result[1]);
         Assert.Equal("True", result[2]);
         Assert.Equal("naa.5000c500a1b2c302:ACTIVE,naa.5000c500a1b2c402:ACTIVE", result[3]);
         Assert.Equal("10", result[4]);
         Assert.Contains("Cache disks are not accepted", result[5]);
         // One of web-01's disks has no policy, compliance status or check time. Its other disk
         // and its namespace are Silver and compliant.
         Assert.Equal("VDisk:::False,VDisk:Silver:compliant:True,VmNamespace:Silver:compliant:True", result[6]);
         // Turning vSAN on for Cluster-02 without claiming disks adds no components, so the count
         // stays at 10.
         Assert.Equal("10", result[7]);
      }

      [Fact]
      public void VsanWipeDisk_StartGetStopAndRefuseAClaimedDisk()
      {
         // esx-03's c501 disk is unclaimed, so its wipe starts, reports inProgress with 2048
         // seconds left, and can be stopped, which leaves it aborted. esx-01's cache and data
         // disks are claimed, so both read ineligible, and a wipe of the cache disk is refused
         // with that reason.
         var result = Objects(@"
            Claim
            $h = VMHost esx-03.local
            (Start-VsanWipeDisk -VMHost $h -CanonicalName naa.5000c500a1b2c501 -Confirm:$false).State
            $w = Get-VsanWipeDiskStatus -VMHost $h -CanonicalName naa.5000c500a1b2c501
            $w.WipeState + ',' + $w.EstimatedTimeInSeconds + ',' + $w.IneligibleReason.Trim()
            $a = Stop-VsanWipeDisk -VMHost $h -CanonicalName naa.5000c500a1b2c501 -Confirm:$false
            '' + $a.Success + ',' + (Get-VsanWipeDiskStatus -VMHost $h -CanonicalName naa.5000c500a1b2c501).WipeState
            (Get-VsanWipeDiskStatus -VMHost (VMHost esx-01.local) -CanonicalName naa.5000c500a1b2c301, naa.5000c500a1b2c302 | % { $_.Eligible }) -join ','
            Err { Start-VsanWipeDisk -VMHost (VMHost esx-01.local) -CanonicalName naa.5000c500a1b2c301 -Confirm:$false -ErrorAction Stop }");
         Assert.Equal("Success", result[0]);
         Assert.Equal("inProgress,2048,Reason 1: The disk is being wiped.", result[1]);
         Assert.Equal("True,aborted", result[2]);
         Assert.Equal("ineligible,ineligible", result[3]);
         Assert.Contains("The disk naa.5000c500a1b2c301 cannot be wiped: The disk is claimed by vSAN.", result[4]);
      }

      [Fact]
      public void GetVsanResyncing_ShowsTheRebalanceUntilStopVsanClusterRebalance()
      {
         // Nothing resyncs before a rebalance. After Start-VsanClusterRebalance, all 10 components
         // resync for 440 GB in total, and the overview counts them as 5 objects with the same 440
         // GB. Stopping the rebalance brings the count back to 0, and an unknown cluster is
         // refused by name.
         var result = Objects(@"
            Claim
            (Get-VsanResyncingComponent -Cluster Cluster-01).Count
            $null = Start-VsanClusterRebalance -Cluster Cluster-01 -Confirm:$false
            $r = Get-VsanResyncingComponent -Cluster Cluster-01
            '' + $r.Count + ',' + ($r | Measure-Object LeftToResyncGB -Sum).Sum
            $o = Get-VsanResyncingOverview -Cluster Cluster-01
            '' + $o.TotalObjectsToSync + ',' + $o.TotalDataToSyncGB
            (Stop-VsanClusterRebalance -Cluster Cluster-01 -Confirm:$false).State
            (Get-VsanResyncingOverview -Cluster Cluster-01).TotalObjectsToSync
            Err { Get-VsanResyncingOverview -Cluster Cluster-09 -ErrorAction Stop }");
         Assert.Equal("0", result[0]);
         Assert.Equal("10,440", result[1]);
         Assert.Equal("5,440", result[2]);
         Assert.Equal("Success", result[3]);
         Assert.Equal("0", result[4]);
         Assert.Contains("Cluster-09", result[5]);
      }

      [Fact]
      public void GetVsanEvacuationPlan_MovesTheHostsCopiesOnlyWhereASpareHostHasRoom()
      {
         // For esx-01 with no mode given, one plan comes back per mode. Full fails and would move
         // 220 GB, half the rebalance's 440. The two lighter modes succeed without moving data,
         // and every plan lists 5 noncompliant objects. esx-03 holds no claimed disk, so its full
         // evacuation succeeds with 0 GB. A cluster passed as the entity is refused because a host
         // is expected.
         var result = Objects(@"
            Claim
            $p = Get-VsanEvacuationPlan -Entity (VMHost esx-01.local)
            ($p | % { '' + $_.EvacuationMode + ':' + $_.EvacuationSuccess + ':' + $_.DataToSyncGB + ':' + $_.NonCompliantObjectUuid.Count }) -join ','
            $e = Get-VsanEvacuationPlan -Entity (VMHost esx-03.local) -EvacuationMode Full
            '' + $e.EvacuationSuccess + ':' + $e.DataToSyncGB
            Err { Get-VsanEvacuationPlan -Entity (Get-VsanClusterConfiguration Cluster-01).Cluster -ErrorAction Stop }");
         Assert.Equal("Full:False:220:5,EnsureAccessibility:True:0:5,NoDataMigration:True:0:5", result[0]);
         Assert.Equal("True:0", result[1]);
         Assert.Contains("should be VMHost", result[2]);
      }

      [Fact]
      public void GetVsanEnterMaintenanceModeReport_RatesTheObjectsAndTheHostsCapacity()
      {
         // With ensureObjectAccessibility, esx-01 rates green with 0 inaccessible and 5
         // noncompliant objects. With evacuateAllData and -Capacity it rates red: esx-01 drops
         // from 1200 GB to 0, while esx-02 stays at 1200 and esx-03 stays at 0. esx-04 is refused
         // while its cluster lacks vSAN. Once Cluster-02 is on with a single-tier pool disk,
         // esx-04 alone is listed, going from 800 to 0, and rates red.
         var result = Objects(@"
            Claim
            $r = Get-VsanEnterMaintenanceModeReport -VMHost (VMHost esx-01.local) -VsanDataMigrationMode ensureObjectAccessibility
            $r.OverallStatus + ',' + $r.InaccessibleVsanObject.Count + ',' + $r.NoncompliantVsanObject.Count
            $c = Get-VsanEnterMaintenanceModeReport -VMHost (VMHost esx-01.local) -VsanDataMigrationMode evacuateAllData -Capacity
            $c.OverallStatus + ',' + (($c.VsanHostResourceCheckResult | % { $_.VMHost.Name + '=' + $_.PreOperationTotalCapacityGB + '>' + $_.PostOperationTotalCapacityGB }) -join ',')
            Err { Get-VsanEnterMaintenanceModeReport -VMHost (VMHost esx-04.local) -VsanDataMigrationMode noAction -ErrorAction Stop }
            EnableVsan Cluster-02 $true; $null = Add-VsanStoragePoolDisk -VMHost (VMHost esx-04.local) -VsanStoragePoolDiskType singleTier -DiskCanonicalNames naa.5000c500a1b2c601
            $e = Get-VsanEnterMaintenanceModeReport -VMHost (VMHost esx-04.local) -VsanDataMigrationMode evacuateAllData -Capacity
            $e.OverallStatus + ',' + (($e.VsanHostResourceCheckResult | % { $_.VMHost.Name + '=' + $_.PreOperationTotalCapacityGB + '>' + $_.PostOperationTotalCapacityGB }) -join ',')");
         Assert.Equal("green,0,5", result[0]);
         Assert.Equal("red,esx-01.local=1200>0,esx-02.local=1200>1200,esx-03.local=0>0", result[1]);
         Assert.Contains("not enabled", result[2]);
         Assert.Equal("red,esx-04.local=800>0", result[3]);
      }

      [Fact]
      public void GetVsanRuntimeInfo_ShowsTheResyncLimitOfEachHost()
      {
         // Only vSAN is turned on here, without Claim. The 200 Mbps throttle set on the cluster
         // shows on each of its three hosts, esx-03 included.
         var result = Objects(@"
            EnableVsan Cluster-01
            $null = Get-VsanClusterConfiguration Cluster-01 | Set-VsanClusterConfiguration -ResyncThrottlingMbps 200 -Confirm:$false
            (Get-VsanRuntimeInfo -Cluster Cluster-01 | % { $_.VMHost.Name + '=' + $_.ResyncTrafficMbps }) -join ','
            Err { Get-VsanRuntimeInfo -Cluster Cluster-09 -ErrorAction Stop }");
         Assert.Equal("esx-01.local=200,esx-02.local=200,esx-03.local=200", result[0]);
         Assert.Contains("Cluster-09", result[1]);
      }

      [Fact]
      public void GetVsanStatAndPerformanceContributor_SampleEachFiveMinutesOnceThePerformanceServiceIsOn()
      {
         // Performance contributors are refused until the performance service is on. Over the 10
         // minutes ending at the fixed time, Capacity.Capacity has three samples five minutes
         // apart, which puts samples at both ends. The times are matched only by pattern because
         // converting a local time to UTC depends on the machine's zone. An end time before the
         // start is refused with StartTime named.
         var result = Objects(@"
            Claim
            Err { Get-VsanPerformanceContributor -Cluster Cluster-01 -StartTime (Get-Date).AddHours(-1) -EndTime (Get-Date) -Entity VirtualMachine -MetricId IopsRead -ErrorAction Stop }
            $null = Get-VsanClusterConfiguration Cluster-01 | Set-VsanClusterConfiguration -PerformanceServiceEnabled $true -Confirm:$false
            $end = Get-Date '2026-01-01 12:00'
            $s = Get-VsanStat -Entity Cluster-01, web-01 -StartTime $end.AddMinutes(-10) -EndTime $end
            ($s | ? Name -eq 'Capacity.Capacity' | % { $_.Time.ToUniversalTime().ToString('HH:mm') + '=' + $_.Value }) -join ','
            ($s | % { $_.Entity.Name } | Sort-Object -Unique) -join ','
            $p = Get-VsanPerformanceContributor -Cluster Cluster-01 -StartTime $end.AddMinutes(-10) -EndTime $end -Entity VirtualMachine -MetricId IopsRead -EntityCountLimit 5
            '' + $p.Count + ',' + $p[0].Value
            Err { Get-VsanStat -Entity Cluster-01 -StartTime $end -EndTime $end.AddDays(-1) -ErrorAction Stop }");
         Assert.Contains("performance service is disabled", result[0]);
         Assert.Matches(@"^\d\d:\d\d=2576980377600,\d\d:\d\d=2576980377600,\d\d:\d\d=2576980377600$", result[1]);
         Assert.Equal("Cluster-01,web-01", result[2]);
         // Two contributors come back, and the first one's Value holds three zeros, matching the
         // three sample times.
         Assert.Equal("2,0,0,0", result[3]);
         Assert.Contains("StartTime", result[4]);
      }

      [Fact]
      public void TestVsanStoragePerformance_RunsTheIoOnEachHostWithClaimedDisks()
      {
         // Only esx-01 and esx-02 have claimed disks, so esx-03 averages 0 IOPS and fits the one
         // failed host of three. -UseCache returns the earlier run, as the equal TimeOfTest shows.
         // A duration of 0 is refused.
         var result = Objects(@"
            Claim
            $r = Test-VsanStoragePerformance -Cluster Cluster-01 -TestDurationSeconds 60 -StoragePolicy Silver -Workload BasicSanityTest
            $r.Status + ',' + $r.Description
            ($r.HostResult | % { $_.Host.Name + '=' + $_.AverageIOPerSecond }) -join ','
            (Test-VsanStoragePerformance -Cluster Cluster-01 -UseCache).TimeOfTest -eq $r.TimeOfTest
            Err { Test-VsanStoragePerformance -Cluster Cluster-01 -TestDurationSeconds 0 -StoragePolicy Silver -Workload BasicSanityTest -ErrorAction Stop }");
         Assert.Equal("Failed,1 of 3 hosts failed the test.", result[0]);
         Assert.Equal("esx-01.local=20000,esx-02.local=20000,esx-03.local=0", result[1]);
         Assert.Equal("True", result[2]);
         Assert.Contains("TestDurationSeconds", result[3]);
      }
   }
}
