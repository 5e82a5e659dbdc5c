using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The vSAN iSCSI cmdlets of the Storage module against the vSAN stand-in, on a cluster with vSAN turned on through the vSAN view.</summary>
   public class VsanIscsiFileServiceTests
   {
      private static string[] Iscsi(string body) => PowerShellHost.Run(@"
         $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
         $null = $vc.ClientManager.ConnectViServer([string[]]'vc-iscsi.local', 443, 'https', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
         $cluster = [EvteTo.Vim.ManagedObjectReference]@{ Type = 'ClusterComputeResource'; Value = 'domain-c7' }
         $spec = [EvteTo.Vsan.Views.VimVsanReconfigSpec]@{ Modify = $true; VsanClusterConfig = [EvteTo.Vim.VsanClusterConfigInfo]@{ Enabled = $true } }
         $null = (Get-VsanView -Id 'VsanVcClusterConfigSystem-vsan-cluster-config-system').VsanClusterReconfig($cluster, $spec)
         $p = Get-SpbmStoragePolicy -Name Silver
         " + body, "EvteTo.VimAutomation.Storage.Commands.psd1").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void IscsiTargets_AreCreatedChangedAndRemoved_AndChapNeedsUserAndSecret()
      {
         var result = Iscsi(@"
            $t = 't1', 't2' | % { New-VsanIscsiTarget -Cluster Cluster-01 -Name $_ -StoragePolicy $p }
            ($t | Set-VsanIscsiTarget -NetworkInterface vmk1 -TcpPort 3261 -AddInitiator iqn.a:1, iqn.a:2 | % { ""$($_.Name):$($_.TcpPort):$($_.AllowedInitiator -join '+')"" }) -join ','
            try { New-VsanIscsiTarget -Cluster Cluster-01 -Name t3 -AuthenticationType CHAP -ErrorAction Stop } catch { $_.Exception.Message }
            try { New-VsanIscsiTarget -Cluster Cluster-01 -Name t1 -StoragePolicy $p -ErrorAction Stop } catch { 'refused' }
            Get-VsanIscsiTarget -Name t1, t2 | Remove-VsanIscsiTarget -Confirm:$false
            @(Get-VsanIscsiTarget -Cluster Cluster-01).Count");
         Assert.Equal(new[] { "t1:3261:iqn.a:1+iqn.a:2,t2:3261:iqn.a:1+iqn.a:2", "The incoming CHAP user and secret must be specified.", "refused", "0" }, result);
      }

      [Fact]
      public void IscsiLuns_TakeFreeIds_ChangeAndRefuseATakenId()
      {
         var result = Iscsi(@"
            $t = New-VsanIscsiTarget -Cluster Cluster-01 -Name lt -StoragePolicy $p
            (1..2 | % { New-VsanIscsiLun -Target $t -Name ""lun$_"" -CapacityGB 5 -StoragePolicy $p } | % { ""$($_.Name):$($_.LunId)"" }) -join ','
            try { New-VsanIscsiLun -Target $t -Name dup -LunId 0 -CapacityGB 1 -StoragePolicy $p -ErrorAction Stop } catch { 'refused' }
            (Get-VsanIscsiLun -VsanIscsiTarget $t | Set-VsanIscsiLun -CapacityGB 6 -IsOnline $false | % { ""$($_.LunId):$($_.CapacityGB):$($_.IsOnline)"" }) -join ','
            (Get-VsanIscsiTarget -Name lt).NumLuns
            Get-VsanIscsiLun -VsanIscsiTarget $t | Remove-VsanIscsiLun -Confirm:$false
            Remove-VsanIscsiTarget -Target (Get-VsanIscsiTarget -Name lt) -Confirm:$false
            @(Get-VsanIscsiLun -Cluster Cluster-01).Count");
         Assert.Equal(new[] { "lun1:0,lun2:1", "refused", "0:6:False,1:6:False", "2", "0" }, result);
      }

      [Fact]
      public void InitiatorGroups_HoldInitiatorsAndTargets_AndAGroupWithATargetStays()
      {
         var result = Iscsi(@"
            $t = New-VsanIscsiTarget -Cluster Cluster-01 -Name gt -StoragePolicy $p
            $g = 'g1', 'g2' | % { New-VsanIscsiInitiatorGroup -Cluster Cluster-01 -Name $_ }
            ($g | Set-VsanIscsiInitiatorGroup -AddInitiator iqn.i:1, iqn.i:2 | % { ""$($_.Name):$($_.InitiatorName -join '+')"" }) -join ','
            (Get-VsanIscsiInitiatorGroup -Name g1 | Set-VsanIscsiInitiatorGroup -RemoveInitiator iqn.i:1).InitiatorName
            $g | % { $null = New-VsanIscsiInitiatorGroupTargetAssociation -InitiatorGroup $_ -Target $t }
            (Get-VsanIscsiInitiatorGroupTargetAssociation -Target $t | % { $_.InitiatorGroup.Name }) -join ','
            try { Get-VsanIscsiInitiatorGroup -Name g1 | Remove-VsanIscsiInitiatorGroup -Confirm:$false -ErrorAction Stop } catch { 'refused' }
            Get-VsanIscsiInitiatorGroupTargetAssociation | Remove-VsanIscsiInitiatorGroupTargetAssociation -Confirm:$false
            Get-VsanIscsiInitiatorGroup | Remove-VsanIscsiInitiatorGroup -Confirm:$false
            Remove-VsanIscsiTarget -Target $t -Confirm:$false
            @(Get-VsanIscsiInitiatorGroup).Count");
         Assert.Equal(new[] { "g1:iqn.i:1+iqn.i:2,g2:iqn.i:1+iqn.i:2", "iqn.i:2", "g1,g2", "refused", "0" }, result);
      }
   }
}
