/*
 * Checks the Storage module's vSAN cmdlets by running one PowerShell script per test and asserting
 * on its output lines in order. Vsan joins a fixed prelude to the test body. The prelude connects
 * to a freshly served VimService and defines the helpers that the bodies call. Err is what lets an
 * expected error become an output line instead of ending the script. Outputs become strings with
 * null kept as null, so a null output still takes its own index in the results.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The vSAN cluster and disk cmdlets of the Storage module (configuration, power, rebalance, disk updates, encryption and relayout; disk groups, direct and storage-pool disks; fault domains; space and effective capacity; health, HCL and performance tests) against the VI and vSAN stand-ins.</summary>
   public class VsanTests
   {
      // Each test has a server of its own, served on a port of its own; VMHost stands in for Get-VMHost and EnableVsan for Set-Cluster -VsanEnabled (-VsanEsaEnabled) of the ViCore module; Vsan60 connects a server of its own that answers as a 6.0 one below build 3634791 (the vim-based vSAN service), with vSAN on, and hands out it and its stand-in.
      internal static string[] Vsan(string body) => PowerShellHost.Run(@"
         $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
         $s = $vc.ClientManager.ConnectViServer([string[]]'127.0.0.1', [EvteTo.Vim.VimService]::Serve(0), 'http', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
         $cl = $vc.ClientManager.GetClientByConnectionId($s[0].Id)
         function VMHost($n) { $cl.InventoryService.GetVMHost($null, [string[]]$n, $null, $true, $null, $null, $null, $null, $null) }
         function EnableVsan($c, $esa) { $id = (Get-VsanClusterConfiguration $c).Cluster.Id -split '-', 2; $null = $cl.ConnectivityService.ViNetClient.GetView([EvteTo.Vim.ManagedObjectReference]@{ Type = $id[0]; Value = $id[1] }, $null).ReconfigureComputeResource_Task([EvteTo.Vim.ClusterConfigSpecEx]@{ VsanConfig = @{ Enabled = $true; VsanEsaEnabled = $esa } }, $true) }
         function Err($b) { try { & $b } catch { $_.Exception.Message } }
         function Vsan60 { $p = [EvteTo.Vim.VimService]::Serve(0); $v = [EvteTo.Vim.VimService]::Get('127.0.0.1:' + $p); $v.Content.About.ApiVersion = '6.0.0'; $v.Content.About.Build = '3000000'; $s6 = $vc.ClientManager.ConnectViServer([string[]]'127.0.0.1', $p, 'http', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null); $null = $vc.ClientManager.GetClientByConnectionId($s6[0].Id).ConnectivityService.ViNetClient.GetView([EvteTo.Vim.ManagedObjectReference]@{ Type = 'ClusterComputeResource'; Value = 'domain-c7' }, $null).ReconfigureComputeResource_Task([EvteTo.Vim.ClusterConfigSpecEx]@{ VsanConfig = @{ Enabled = $true } }, $true); $s6[0], $v }
         " + body, "EvteTo.VimAutomation.Storage.Commands.psd1").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void GetSetVsanClusterConfiguration_ChangesEnabledClustersOnly()
      {
         // Before EnableVsan, both clusters report false. Every setting after that targets
         // Cluster-01 only, except the two error checks on Cluster-02 and Cluster-09.
         var result = Vsan(@"
            (Get-VsanClusterConfiguration | % { $_.Name + ':' + $_.VsanEnabled }) -join ','
            EnableVsan Cluster-01
            $c = Set-VsanClusterConfiguration Cluster-01 -HealthCheckIntervalMinutes 30 -SpaceEfficiencyEnabled $true -CapacityThreshold (New-VsanHealthCheckThreshold -Enabled $true -Target VsanDatastore -YellowValue 70 -RedValue 90) -Confirm:$false
            '' + $c.HealthCheckIntervalMinutes + ',' + (Get-VsanClusterConfiguration Cluster-01 | % { '' + $_.SpaceEfficiencyEnabled + ',' + $_.CapacityThreshold.Target + ':' + $_.CapacityThreshold.RedValue })
            Err { Get-VsanClusterConfiguration Cluster-01 | Set-VsanClusterConfiguration -HealthCheckIntervalMinutes 5 -Confirm:$false -ErrorAction Stop }
            Err { Get-VsanClusterConfiguration Cluster-02 | Set-VsanClusterConfiguration -HealthCheckIntervalMinutes 60 -Confirm:$false -ErrorAction Stop }
            Err { Set-VsanClusterConfiguration Cluster-09 -HealthCheckIntervalMinutes 60 -Confirm:$false -ErrorAction Stop }
            $null = Set-VsanClusterConfiguration Cluster-01 -PerformanceServiceEnabled $true -Confirm:$false; (Get-VsanClusterConfiguration Cluster-01).StoragePolicy.Name");
         // Each later assert reads a fixed index, so every body line must print exactly one line.
         Assert.Equal("Cluster-01:False,Cluster-02:False", result[0]);
         Assert.Equal("30,True,VsanDatastore:90", result[1]);
         // An interval of 5 minutes lies outside the range the message gives, 0 or 15 through
         // 1440, while the earlier 30 lies inside it.
         Assert.Contains("must be 0 or between 15 and 1440", result[2]);
         // Cluster-02 exists but was never enabled, so the pipeline call fails on it. Cluster-09
         // does not exist at all.
         Assert.Contains("not enabled", result[3]);
         Assert.Contains("VsanClusterConfiguration Cluster-09 was not found", result[4]);
         // Turning on the performance service leaves the cluster naming Default Storage Policy as
         // its storage policy.
         Assert.Equal("Default Storage Policy", result[5]);
      }

      [Fact]
      public void NewVsanDiskGroup_ClaimsDisksThatGetVsanDiskGroupAndGetVsanDiskList()
      {
         // Err returns the joined text when nothing throws. The two lines that change
         // Capacity.Block and empty ScsiLun therefore show how the listing copes, not an error.
         var result = Vsan(@"
            EnableVsan Cluster-01
            (New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false).DiskGroupType
            $null = New-VsanDiskGroup -VMHost (VMHost esx-02.local) -SsdCanonicalName naa.5000c500a1b2c401 -DataDiskCanonicalName naa.5000c500a1b2c402 -Confirm:$false
            (Get-VsanDiskGroup | % { $_.VMHost.Name + '=' + $_.Name }) -join ','
            (Get-VsanDisk -VMHost (VMHost esx-01.local) | % { $_.CanonicalName + ':' + $_.IsCacheDisk + ':' + $_.NumComponent + ':' + [math]::Round($_.UsedPercent, 2) }) -join ','
            (Get-VsanDisk).Count
            Err { New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false -ErrorAction Stop }
            Err { New-VsanDiskGroup -VMHost (VMHost esx-04.local) -SsdCanonicalName naa.5000c500a1b2c601 -DataDiskCanonicalName naa.5000c500a1b2c601 -Confirm:$false -ErrorAction Stop }
            ((VMHost esx-01.local).ExtensionData.Config.StorageDevice.ScsiLun | ? CanonicalName -eq naa.5000c500a1b2c302).Capacity.Block = 0
            Err { (Get-VsanDisk -VMHost (VMHost esx-01.local) -ErrorAction Stop | % { $_.CanonicalName + ':' + $_.UsedPercent }) -join ',' }
            (VMHost esx-02.local).ExtensionData.Config.StorageDevice.ScsiLun = @()
            Err { (Get-VsanDisk -VMHost (VMHost esx-02.local) -ErrorAction Stop | % { $_.CanonicalName + ':' + $_.CapacityGB }) -join ',' }");
         // The group made from the c301 cache disk and the c302 capacity disk reports the type
         // Hybrid.
         Assert.Equal("Hybrid", result[0]);
         Assert.Equal("esx-01.local=Disk group (naa.5000c500a1b2c301),esx-02.local=Disk group (naa.5000c500a1b2c401)", result[1]);
         // The cache disk shows 0 components and 0 percent used. The capacity disk shows 5
         // components and 18.33 percent, after rounding to two places.
         Assert.Equal("naa.5000c500a1b2c301:True:0:0,naa.5000c500a1b2c302:False:5:18.33", result[2]);
         // Two groups of two disks each give 4 disks across the hosts.
         Assert.Equal("4", result[3]);
         // Claiming the same esx-01 disks twice is refused. On esx-04, the host check fails first,
         // even though the same disk is named as both cache and data disk.
         Assert.Contains("already in use", result[4]);
         Assert.Contains("vSAN is not enabled on host esx-04.local", result[5]);
         // With Block at 0, the capacity disk's UsedPercent prints empty, while the cache disk
         // still prints 0.
         Assert.Equal("naa.5000c500a1b2c301:0,naa.5000c500a1b2c302:", result[6]);
         // With no SCSI LUNs on esx-02, CapacityGB prints empty for both of its disks, and the
         // listing still succeeds.
         Assert.Equal("naa.5000c500a1b2c401:,naa.5000c500a1b2c402:", result[7]);
      }

      [Fact]
      public void VsanFaultDomain_NewSetRemoveOverTheClusterHosts()
      {
         // esx-01 and esx-02 go to fd-a, and esx-03 goes to fd-b. Each step after that depends on
         // the domains the steps before it left behind.
         var result = Vsan(@"
            EnableVsan Cluster-01
            (New-VsanFaultDomain -Name fd-a -VMHost (VMHost esx-01.local, esx-02.local) -Confirm:$false).Cluster.Name
            $null = New-VsanFaultDomain -Name fd-b -VMHost (VMHost esx-03.local) -Confirm:$false
            Err { New-VsanFaultDomain -Name fd-b -VMHost (VMHost esx-03.local) -Confirm:$false -ErrorAction Stop }
            Err { New-VsanFaultDomain -Name fd-d -VMHost (VMHost esx-04.local) -Confirm:$false -ErrorAction Stop }
            (Get-VsanFaultDomain -Name fd-b | Set-VsanFaultDomain -Name fd-c -Confirm:$false).Name
            Err { Set-VsanFaultDomain fd-a -Name fd-c -Confirm:$false -ErrorAction Stop }
            (Set-VsanFaultDomain fd-a, fd-c -AddVMHost (VMHost esx-02.local) -Confirm:$false | % { $_.Name + '=' + ($_.ToVMHost().Name -join '+') }) -join ','
            Get-VsanFaultDomain -Name fd-a | Remove-VsanFaultDomain -Confirm:$false
            (Get-VsanFaultDomain).Name -join ','
            Remove-VsanFaultDomain fd-* -Confirm:$false
            Err { Remove-VsanFaultDomain fd-c -Confirm:$false -ErrorAction Stop }");
         Assert.Equal("Cluster-01", result[0]);
         // Creating fd-b a second time is refused by name within the cluster.
         Assert.Contains("already exits in cluster", result[1]);
         // esx-04 is not a member of the vSAN cluster, so it cannot be put into a fault domain.
         Assert.Contains("Host 'esx-04.local' is not in VSAN cluster", result[2]);
         // The rename through the pipeline turns fd-b into fd-c. Renaming fd-a to fd-c then
         // collides with it.
         Assert.Equal("fd-c", result[3]);
         Assert.Contains("already exits in cluster; name 'fd-c'", result[4]);
         // Adding esx-02 to both fd-a and fd-c leaves it only in fd-c, so fd-a keeps just esx-01.
         Assert.Equal("fd-a=esx-01.local,fd-c=esx-02.local+esx-03.local", result[5]);
         // Once fd-a is removed, only fd-c is left. The wildcard removal then deletes fd-c too, so
         // naming it again finds nothing.
         Assert.Equal("fd-c", result[6]);
         Assert.Contains("VsanFaultDomain fd-c was not found", result[7]);
      }

      [Fact]
      public void GetVsanSpaceUsage_SumsTheClaimedCapacityDisks()
      {
         // The first query runs before vSAN is enabled. The second runs after one disk group is
         // claimed on esx-01.
         var result = Vsan(@"
            Err { Get-VsanSpaceUsage -Cluster Cluster-01 -ErrorAction Stop }
            EnableVsan Cluster-01
            $null = New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false
            $u = Get-VsanSpaceUsage -Cluster Cluster-01
            '' + $u.CapacityGB + ',' + $u.FreeSpaceGB + ',' + $u.VirtualDiskUsageGB + ',' + $u.VMHomeUsageGB");
         Assert.Contains("VSAN is not enabled", result[0]);
         // The figures fit together: 1200 GB capacity minus 200 GB of virtual disks and 20 GB of
         // VM homes gives the 980 GB free.
         Assert.Equal("1200,980,200,20", result[1]);
      }
      [Fact]
      public void TestVsanClusterHealth_RatesEachHostOfTheCluster()
      {
         // Only the overall status and the per-host statuses are printed.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $h = Test-VsanClusterHealth -Cluster Cluster-01
            $h.OverallHealthStatus + ',' + $h.OverallHealthDescription
            ($h.HealthSystemStatus.TrackedHostStatus | % { $_.Host.Name + '=' + $_.Status }) -join ','");
         // esx-03 is the one yellow host among the three. That single yellow host makes the
         // overall status Warning and the description count 1 of 3.
         Assert.Equal("Warning,1 of 3 hosts have issues.", result[0]);
         Assert.Equal("esx-01.local=green,esx-02.local=green,esx-03.local=yellow", result[1]);
      }

      [Fact]
      public void StartStopVsanClusterRebalance_RunAsTasksOfTheCluster()
      {
         // Cluster-02 is left disabled so that the start call on it fails.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $t = Start-VsanClusterRebalance -Cluster Cluster-01 -Confirm:$false
            $t.Name + ',' + $t.State + ',' + $t.ObjectId
            (Stop-VsanClusterRebalance -Cluster Cluster-01 -Confirm:$false).Name
            Err { Start-VsanClusterRebalance -Cluster Cluster-02 -Confirm:$false -ErrorAction Stop }");
         // The task has already succeeded when it is returned. Its ObjectId joins the cluster's
         // type and value with a dash, the same form that EnableVsan splits at the first dash.
         Assert.Equal("VsanRebalanceCluster,Success,ClusterComputeResource-domain-c7", result[0]);
         Assert.Equal("VsanStopRebalanceCluster", result[1]);
         Assert.Contains("vSAN is not enabled on the cluster Cluster-02.", result[2]);
      }

      [Fact]
      public void UpdateVsanHclDatabase_UploadsAFileAndRefusesAMissingOne()
      {
         // The 20 ms sleep puts the upload strictly after the time read before it, so the -gt
         // comparison can be true. The second upload names a path that does not exist.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $before = (Get-VsanClusterConfiguration Cluster-01).TimeOfHclUpdate
            $f = New-TemporaryFile; '{ ""data"": {} }' | Set-Content $f
            Start-Sleep -Milliseconds 20
            Update-VsanHclDatabase -FilePath $f.FullName -Confirm:$false
            (Get-VsanClusterConfiguration Cluster-01).TimeOfHclUpdate -gt $before
            Err { Update-VsanHclDatabase -FilePath ($f.FullName + '.none') -Confirm:$false -ErrorAction Stop }");
         Assert.Equal("True", result[0]);
         Assert.Contains("Could not find file", result[1]);
      }
      [Fact]
      public void StartVsanClusterDiskUpdate_TurnsOnSpaceEfficiency()
      {
         var result = Vsan(@"
            EnableVsan Cluster-01
            $t = Start-VsanClusterDiskUpdate -Cluster Cluster-01 -SpaceEfficiencyEnabled $true -Confirm:$false
            $c = Get-VsanClusterConfiguration Cluster-01
            $t.Name + ',' + $t.State + ',' + $c.SpaceEfficiencyEnabled + ',' + $c.SpaceCompressionEnabled
            Err { Start-VsanClusterDiskUpdate -Cluster Cluster-02 -Confirm:$false -ErrorAction Stop }");
         // Turning on space efficiency also reports compression as enabled.
         Assert.Equal("PerformVsanUpgradeEx,Success,True,True", result[0]);
         Assert.Contains("vSAN is not enabled on the cluster Cluster-02.", result[1]);
      }
      [Fact]
      public void TestVsanVMCreation_FailsOnTheHostInMaintenanceAndKeepsTheResult()
      {
         // The first -UseCache call comes before any test has run. The last one compares its
         // TimeOfTest with that of the run before it.
         var result = Vsan(@"
            EnableVsan Cluster-01
            Err { Test-VsanVMCreation -Cluster Cluster-01 -UseCache -ErrorAction Stop }
            $r = Test-VsanVMCreation -Cluster Cluster-01
            $r.Status + ',' + $r.CauseOfFailure + ',' + (($r.HostResult | % { $_.State }) -join '/')
            (Test-VsanVMCreation -Cluster Cluster-01 -UseCache).TimeOfTest -eq $r.TimeOfTest");
         // With no earlier run, there is no stored result for -UseCache to return.
         Assert.Contains("result not found", result[0]);
         // esx-03 is the third host and the one that fails. CauseOfFailure joins its name and the
         // reason with " : ".
         Assert.Equal("Failed,esx-03.local : The host is not connected or is in maintenance mode.,success/success/failure", result[1]);
         // An equal TimeOfTest shows that -UseCache returned the stored result and did not run a
         // new test.
         Assert.Equal("True", result[2]);
      }

      [Fact]
      public void TestVsanNetworkPerformance_SharesTheLinkAmongTheUsableHosts()
      {
         // Each host's name, status and bandwidth are joined with a slash, in the order the hosts
         // are returned.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $r = Test-VsanNetworkPerformance -Cluster Cluster-01
            $r.Status + ',' + (($r.HostResult | % { $_.Host.Name + '=' + $_.Status + ':' + $_.BandwidthBytesPerSecond }) -join '/')");
         // esx-01 and esx-02 each get 10000000000 bytes per second, while esx-03 is red with 0.
         // One red host is enough to make the whole result Failed.
         Assert.Equal("Failed,esx-01.local=green:10000000000/esx-02.local=green:10000000000/esx-03.local=red:0", result[0]);
      }
      [Fact]
      public void NewVsanHealthCheckThreshold_RefusesYellowAboveRed()
      {
         // No server call is involved. The threshold is checked as it is built: 70 is under 90 and
         // accepted, while 95 is over 90 and refused.
         var result = Vsan(@"
            $t = New-VsanHealthCheckThreshold -Enabled $true -Target VsanDatastore -YellowValue 70 -RedValue 90
            '' + $t.Target + ',' + $t.YellowValue + ',' + $t.RedValue + ',' + $t.Enabled
            Err { New-VsanHealthCheckThreshold -Enabled $true -Target VsanDatastore -YellowValue 95 -RedValue 90 -ErrorAction Stop }");
         Assert.Equal("VsanDatastore,70,90,True", result[0]);
         Assert.Contains("must not be greater than the RedValue", result[1]);
      }
      [Fact]
      public void AddVsanObjectToRepairQueue_FailsWhereVsanIsOff()
      {
         var result = Vsan(@"
            EnableVsan Cluster-01
            Add-VsanObjectToRepairQueue -Cluster Cluster-01 -Confirm:$false -ErrorAction Stop; 'queued'
            Err { Add-VsanObjectToRepairQueue -Cluster Cluster-02 -Confirm:$false -ErrorAction Stop }");
         // The enabled cluster returns without error, so 'queued' prints. Cluster-02 was never
         // enabled.
         Assert.Equal("queued", result[0]);
         Assert.Contains("vSAN is not enabled on the cluster Cluster-02", result[1]);
      }

      [Fact]
      public void StopStartVsanCluster_ChangeThePowerStatusGetVsanClusterPowerStateGives()
      {
         // -WhatIf writes nothing to the output, so the next result entry is already the status
         // after the real stop.
         var result = Vsan(@"
            EnableVsan Cluster-01
            (Get-VsanClusterPowerState -Cluster Cluster-01, Cluster-02 | % CurrentClusterPowerStatus) -join ','
            Stop-VsanCluster -Cluster Cluster-01 -PowerOffReason Maintenance -WhatIf
            $null = Stop-VsanCluster -Cluster Cluster-01 -PowerOffReason Maintenance -Confirm:$false
            (Get-VsanClusterPowerState -Cluster Cluster-01).CurrentClusterPowerStatus
            $null = Start-VsanCluster -Cluster Cluster-01 -Confirm:$false
            (Get-VsanClusterPowerState -Cluster Cluster-01).CurrentClusterPowerStatus
            Err { Stop-VsanCluster -Cluster Cluster-01 -Confirm:$false -ErrorAction Stop }
            Err { 'Cluster-01' | Get-VsanClusterPowerState -ErrorAction Stop }");
         // Both clusters start powered on, whether or not vSAN was enabled on them.
         Assert.Equal("clusterPoweredOn,clusterPoweredOn", result[0]);
         Assert.Equal("clusterPoweredOff", result[1]);
         Assert.Equal("clusterPoweredOn", result[2]);
         // A stop without -PowerOffReason fails because the parameter is mandatory, and a plain
         // string piped in is not accepted as a cluster.
         Assert.Contains("mandatory parameter PowerOffReason", result[3]);
         Assert.Contains("An invalid pipeline input was received", result[4]);
      }

      [Fact]
      public void NewRemoveVsanDisk_AddAndTakeCapacityDisksOfTheirGroups()
      {
         // The part after Vsan60 runs against the second server returned by that helper, which
         // keeps disks of its own apart from the first server's.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $g = New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false
            $null = New-VsanDiskGroup -VMHost (VMHost esx-02.local) -SsdCanonicalName naa.5000c500a1b2c401 -DataDiskCanonicalName naa.5000c500a1b2c402 -Confirm:$false
            (New-VsanDisk -VsanDiskGroup $g -CanonicalName naa.5000c500a1b2c303 -Confirm:$false).Name
            Get-VsanDisk -CanonicalName naa.5000c500a1b2c302, naa.5000c500a1b2c402 | Remove-VsanDisk -Confirm:$false
            (Get-VsanDisk | % Name) -join ','
            Err { New-VsanDisk -VsanDiskGroup $g -CanonicalName naa.5000c500a1b2c303 -Confirm:$false -ErrorAction Stop }
            Err { New-VsanDisk -VsanDiskGroup $g -CanonicalName naa.none -Confirm:$false -ErrorAction Stop }
            $s6, $v6 = Vsan60; $null = New-VsanDiskGroup -Server $s6 -VMHost esx-01.local -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302, naa.5000c500a1b2c303 -Confirm:$false
            Get-VsanDisk -Server $s6 -CanonicalName naa.5000c500a1b2c303 | Remove-VsanDisk -DataMigrationMode Full -Confirm:$false
            $v6.LastRemovalObjectAction + ':' + ((Get-VsanDisk -Server $s6 | % Name) -join ',')");
         Assert.Equal("naa.5000c500a1b2c303", result[0]);
         // c303 joins the esx-01 group. Removing c302 and c402 leaves the two cache disks and
         // c303.
         Assert.Equal("naa.5000c500a1b2c301,naa.5000c500a1b2c303,naa.5000c500a1b2c401", result[1]);
         // Adding c303 a second time is refused, and so is a canonical name that matches no disk.
         Assert.Contains("already in use: naa.5000c500a1b2c303", result[2]);
         Assert.Contains("Vsan disk not Found: naa.none.", result[3]);
         // On the older server, -DataMigrationMode Full is recorded as evacuateAllData. The group
         // keeps its cache disk and c302 once c303 is removed.
         Assert.Equal("evacuateAllData:naa.5000c500a1b2c301,naa.5000c500a1b2c302", result[4]);
      }

      [Fact]
      public void RemoveVsanDiskGroup_FreesItsDisksForANewGroup()
      {
         // $g keeps both groups after they are removed, so removing $g[1] again targets a group
         // that no longer exists.
         var result = Vsan(@"
            EnableVsan Cluster-01
            $null = New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false
            $null = New-VsanDiskGroup -VMHost (VMHost esx-02.local) -SsdCanonicalName naa.5000c500a1b2c401 -DataDiskCanonicalName naa.5000c500a1b2c402 -Confirm:$false
            $g = Get-VsanDiskGroup
            $g | Remove-VsanDiskGroup -Confirm:$false
            '' + @(Get-VsanDiskGroup).Count + ',' + @(Get-VsanDisk).Count
            (New-VsanDiskGroup -VMHost (VMHost esx-01.local) -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false).Name
            Err { $g[1] | Remove-VsanDiskGroup -Confirm:$false -ErrorAction Stop }
            $s6, $v6 = Vsan60; $null = New-VsanDiskGroup -Server $s6 -VMHost esx-01.local -SsdCanonicalName naa.5000c500a1b2c301 -DataDiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false
            Get-VsanDiskGroup -Server $s6 | Remove-VsanDiskGroup -DataMigrationMode NoDataMigration -Confirm:$false
            $v6.LastRemovalObjectAction + ':' + @(Get-VsanDiskGroup -Server $s6).Count");
         // Removing both groups also removes all four disks from the listing. The same esx-01
         // disks are then free to form a new group.
         Assert.Equal("0,0", result[0]);
         Assert.Equal("Disk group (naa.5000c500a1b2c301)", result[1]);
         // The esx-02 group is already gone, so its cache disk has no mapping left.
         Assert.Contains("Mapping not found: naa.5000c500a1b2c401", result[2]);
         // On the older server, NoDataMigration is recorded as noAction, and no group is left.
         Assert.Equal("noAction:0", result[3]);
      }

      [Fact]
      public void VsanDirectDisk_NewGetRemoveOnTheClusterHosts()
      {
         // The first New-VsanDirectDisk call prints its result, while the second is discarded.
         var result = Vsan(@"
            EnableVsan Cluster-01
            New-VsanDirectDisk -VMHost (VMHost esx-01.local) -DiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false
            $null = New-VsanDirectDisk -VMHost (VMHost esx-02.local) -DiskCanonicalName naa.5000c500a1b2c402 -Confirm:$false
            (Get-VsanDirectDisk -Cluster Cluster-01 | % { $_.Host.Name + '=' + $_.DiskCanonicalName }) -join ','
            Err { New-VsanDirectDisk -VMHost (VMHost esx-01.local) -DiskCanonicalName naa.5000c500a1b2c302 -Confirm:$false -ErrorAction Stop }
            Get-VsanDirectDisk -Cluster Cluster-01 | Remove-VsanDirectDisk -Cluster Cluster-01 -Confirm:$false
            @(Get-VsanDirectDisk -Cluster Cluster-01).Count");
         // The call prints the canonical name of the disk it claimed.
         Assert.Equal("naa.5000c500a1b2c302", result[0]);
         Assert.Equal("esx-01.local=naa.5000c500a1b2c302,esx-02.local=naa.5000c500a1b2c402", result[1]);
         // A disk already claimed as a direct disk cannot be claimed again. Removing all of them
         // through the pipeline leaves a count of 0.
         Assert.Contains("already in use: naa.5000c500a1b2c302", result[2]);
         Assert.Equal("0", result[3]);
      }

      [Fact]
      public void VsanStoragePoolDisk_AddGetRemoveTakesTheEsaEligibleDisks()
      {
         // Passing $true to EnableVsan turns on ESA as well, which is what makes disks show up as
         // eligible for the storage pool.
         var result = Vsan(@"
            EnableVsan Cluster-01 $true
            (Get-VsanEsaEligibleDisk -Cluster Cluster-01 | % CanonicalName) -join ','
            Add-VsanStoragePoolDisk -VMHost (VMHost esx-01.local) -VsanStoragePoolDiskType singleTier -DiskCanonicalNames naa.5000c500a1b2c301
            $null = Add-VsanStoragePoolDisk -VMHost (VMHost esx-02.local) -VsanStoragePoolDiskType singleTier -DiskCanonicalNames naa.5000c500a1b2c401
            (Get-VsanStoragePoolDisk -Cluster Cluster-01 | % { $_.Host.Name + '=' + $_.DiskCanonicalName + ':' + $_.CapacityGB }) -join ','
            (Get-VsanEsaEligibleDisk -Cluster Cluster-01 | % CanonicalName) -join ','
            Err { Add-VsanStoragePoolDisk -VMHost (VMHost esx-01.local) -VsanStoragePoolDiskType singleTier -DiskCanonicalNames naa.5000c500a1b2c302 -ErrorAction Stop }
            Get-VsanStoragePoolDisk -Cluster Cluster-01 -DiskCanonicalName naa.5000c500a1b2c301 | Remove-VsanStoragePoolDisk -Confirm:$false
            (Get-VsanStoragePoolDisk -Cluster Cluster-01 | % DiskCanonicalName) -join ','");
         // Three disks are eligible before any is added.
         Assert.Equal("naa.5000c500a1b2c301,naa.5000c500a1b2c401,naa.5000c500a1b2c501", result[0]);
         Assert.Equal("naa.5000c500a1b2c301", result[1]);
         // Each added disk lists as 400 GB on its own host.
         Assert.Equal("esx-01.local=naa.5000c500a1b2c301:400,esx-02.local=naa.5000c500a1b2c401:400", result[2]);
         // Added disks stop being eligible, so only c501 remains.
         Assert.Equal("naa.5000c500a1b2c501", result[3]);
         // c302 of esx-01 is refused because it is not a flash disk.
         Assert.Contains("The disk naa.5000c500a1b2c302 of host esx-01.local is not a flash disk.", result[4]);
         // Removing c301 by name leaves only c401 in the pool.
         Assert.Equal("naa.5000c500a1b2c401", result[5]);
      }

      [Fact]
      public void GetVsanEffectiveCapacity_CountsTheStoragePoolOfEsaClustersOnly()
      {
         // Cluster-02 gets vSAN without ESA. With SilentlyContinue, its error goes to $e while
         // Cluster-01 still yields a result.
         var result = Vsan(@"
            EnableVsan Cluster-01 $true
            EnableVsan Cluster-02
            $null = Add-VsanStoragePoolDisk -VMHost (VMHost esx-01.local) -VsanStoragePoolDiskType singleTier -DiskCanonicalNames naa.5000c500a1b2c301
            Get-VsanEffectiveCapacity -Cluster Cluster-01, Cluster-02 -ErrorVariable e -ErrorAction SilentlyContinue | % { $_.Cluster.Name + ':' + $_.TotalUsableGB + ',' + $_.UsedGB }
            $e.Exception.Message");
         // The one 400 GB pool disk on Cluster-01 gives 400 GB usable, with 220 GB used.
         Assert.Equal("Cluster-01:400,220", result[0]);
         Assert.Contains("VSAN ESA is not enabled", result[1]);
      }

      [Fact]
      public void StartVsanEncryptionConfiguration_EnablesThenRekeysEncryption()
      {
         // Cluster-02 is enabled only after the first call, so that call fails on it.
         var result = Vsan(@"
            EnableVsan Cluster-01
            Err { Start-VsanEncryptionConfiguration -Cluster Cluster-02 -EncryptionEnabled $true -KeyProvider kms-1 -Confirm:$false -ErrorAction Stop }
            EnableVsan Cluster-02
            Err { Start-VsanEncryptionConfiguration -Cluster Cluster-01 -ShallowRekey -Confirm:$false -ErrorAction Stop }
            $null = Start-VsanEncryptionConfiguration -Cluster Cluster-01, Cluster-02 -EncryptionEnabled $true -KeyProvider kms-1 -Confirm:$false
            (Get-VsanClusterConfiguration | % { $_.Name + ':' + $_.EncryptionEnabled + ':' + $_.KeyProvider.Name }) -join ','
            $t = Start-VsanEncryptionConfiguration -Cluster Cluster-01 -DeepRekey -Confirm:$false
            $t.Name + ',' + $t.State");
         // The first failure comes from vSAN being off on Cluster-02. The second comes from
         // encryption still being off on Cluster-01 when the shallow rekey is asked for.
         Assert.Contains("Vsan is not enabled on the Cluster.", result[0]);
         Assert.Contains("Encryption is not enabled", result[1]);
         // One call with both clusters enables encryption on each, with key provider kms-1.
         Assert.Equal("Cluster-01:True:kms-1,Cluster-02:True:kms-1", result[2]);
         // A deep rekey runs as a task named after the rekey operation and has already succeeded
         // when it is returned.
         Assert.Equal("VsanEncryptedClusterRekey_Task,Success", result[3]);
      }

      [Fact]
      public void StartVsanRelayoutObjects_RunsAsTaskOfVsanClustersOnly()
      {
         // With SilentlyContinue, Cluster-02's failure goes to $e, and Cluster-01 still yields its
         // task.
         var result = Vsan(@"
            EnableVsan Cluster-01
            Start-VsanRelayoutObjects -Cluster Cluster-01, Cluster-02 -Confirm:$false -ErrorVariable e -ErrorAction SilentlyContinue | % { $_.Name + ',' + $_.State + ',' + $_.ObjectId }
            $e.Exception.Message");
         // The task's ObjectId names Cluster-01 as its type and value joined by a dash.
         Assert.Equal("RelayoutObjects,Success,ClusterComputeResource-domain-c7", result[0]);
         Assert.Contains("vSAN is not enabled on the cluster Cluster-02.", result[1]);
      }
   }
}
