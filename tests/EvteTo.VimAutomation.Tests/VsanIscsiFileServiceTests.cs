using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The vSAN iSCSI, file service, HCI mesh and remote datastore cmdlets of the Storage module against the vSAN stand-in, on a cluster with vSAN turned on through the vSAN view.</summary>
   public class VsanIscsiFileServiceTests
   {
      // The preamble of VsanTests, then vSAN turned on for Cluster-01 through the vSAN view.
      private static string[] Vsan(string body) => VsanTests.Vsan(@"
         $cluster = [EvteTo.Vim.ManagedObjectReference]@{ Type = 'ClusterComputeResource'; Value = 'domain-c7' }
         $spec = [EvteTo.Vsan.Views.VimVsanReconfigSpec]@{ Modify = $true; VsanClusterConfig = [EvteTo.Vim.VsanClusterConfigInfo]@{ Enabled = $true } }
         $null = (Get-VsanView -Id 'VsanVcClusterConfigSystem-vsan-cluster-config-system').VsanClusterReconfig($cluster, $spec)
         $p = Get-SpbmStoragePolicy -Name Silver
         " + body);

      [Fact]
      public void IscsiTargets_AreCreatedChangedAndRemoved_AndChapNeedsUserAndSecret()
      {
         // Creating t1 and t2 in one pipeline and piping both into Set-VsanIscsiTarget gives each
         // port 3261 and both initiators, joined with '+'. The CHAP call has no incoming user or
         // secret, so it writes the exception message. The second t1 is refused even though its
         // policy is valid.
         var result = Vsan(@"
            $t = 't1', 't2' | % { New-VsanIscsiTarget -Cluster Cluster-01 -Name $_ -StoragePolicy $p }
            ($t | Set-VsanIscsiTarget -NetworkInterface vmk1 -TcpPort 3261 -AddInitiator iqn.a:1, iqn.a:2 | % { ""$($_.Name):$($_.TcpPort):$($_.AllowedInitiator -join '+')"" }) -join ','
            try { New-VsanIscsiTarget -Cluster Cluster-01 -Name t3 -AuthenticationType CHAP -ErrorAction Stop } catch { $_.Exception.Message }
            try { New-VsanIscsiTarget -Cluster Cluster-01 -Name t1 -StoragePolicy $p -ErrorAction Stop } catch { 'refused' }
            (Get-VsanIscsiTarget -Name t1).IoOwnerVMHost.Name
            Get-VsanIscsiTarget -Name t1, t2 | Remove-VsanIscsiTarget -Confirm:$false
            @(Get-VsanIscsiTarget -Cluster Cluster-01).Count");
         // The five entries are the joined targets, the CHAP message, the duplicate refusal, t1's
         // IO owner host, and the count after both targets are removed.
         Assert.Equal(new[] { "t1:3261:iqn.a:1+iqn.a:2,t2:3261:iqn.a:1+iqn.a:2", "The incoming CHAP user and secret must be specified.", "refused", "esx-01.local", "0" }, result);
      }

      [Fact]
      public void IscsiLuns_TakeFreeIds_ChangeAndRefuseATakenId()
      {
         // LUNs made without -LunId take ids from 0 upward, so lun1 gets 0 and lun2 gets 1, and
         // asking for 0 again is then refused. Piping both LUNs into Set-VsanIscsiLun sets
         // capacity 6 and takes them offline. The target's NumLuns still reads 2 before the LUNs
         // and then the target are removed.
         var result = Vsan(@"
            $t = New-VsanIscsiTarget -Cluster Cluster-01 -Name lt -StoragePolicy $p
            (1..2 | % { New-VsanIscsiLun -Target lt -Name ""lun$_"" -CapacityGB 5 -StoragePolicy $p } | % { ""$($_.Name):$($_.LunId)"" }) -join ','
            try { New-VsanIscsiLun -Target $t -Name dup -LunId 0 -CapacityGB 1 -StoragePolicy $p -ErrorAction Stop } catch { 'refused' }
            (Get-VsanIscsiLun -VsanIscsiTarget $t | Set-VsanIscsiLun -CapacityGB 6 -IsOnline $false | % { ""$($_.LunId):$($_.CapacityGB):$($_.IsOnline)"" }) -join ','
            (Get-VsanIscsiTarget -Name lt).NumLuns
            Get-VsanIscsiLun -VsanIscsiTarget $t | Remove-VsanIscsiLun -Confirm:$false
            Remove-VsanIscsiTarget -Target (Get-VsanIscsiTarget -Name lt) -Confirm:$false
            @(Get-VsanIscsiLun -Cluster Cluster-01).Count");
         // '0:6:False,1:6:False' shows that both LUNs kept their ids through the change. The
         // closing 0 counts the LUNs left anywhere in Cluster-01.
         Assert.Equal(new[] { "lun1:0,lun2:1", "refused", "0:6:False,1:6:False", "2", "0" }, result);
      }

      [Fact]
      public void InitiatorGroups_HoldInitiatorsAndTargets_AndAGroupWithATargetStays()
      {
         // Both groups get iqn.i:1 and iqn.i:2, then g1 loses iqn.i:1 and keeps one name. Once
         // both groups are tied to gt, removing g1 is refused. The associations have to go first,
         // after which the groups and the target are removed and the count falls to 0.
         var result = Vsan(@"
            $t = New-VsanIscsiTarget -Cluster Cluster-01 -Name gt -StoragePolicy $p
            $g = 'g1', 'g2' | % { New-VsanIscsiInitiatorGroup -Cluster Cluster-01 -Name $_ }
            ($g | Set-VsanIscsiInitiatorGroup -AddInitiator iqn.i:1, iqn.i:2 | % { ""$($_.Name):$($_.InitiatorName -join '+')"" }) -join ','
            (Set-VsanIscsiInitiatorGroup -InitiatorGroup g1 -RemoveInitiator iqn.i:1).InitiatorName
            $g | % { $null = New-VsanIscsiInitiatorGroupTargetAssociation -InitiatorGroup $_ -Target $t }
            (Get-VsanIscsiInitiatorGroupTargetAssociation -Target $t | % { $_.InitiatorGroup.Name }) -join ','
            try { Get-VsanIscsiInitiatorGroup -Name g1 | Remove-VsanIscsiInitiatorGroup -Confirm:$false -ErrorAction Stop } catch { 'refused' }
            Get-VsanIscsiInitiatorGroupTargetAssociation | Remove-VsanIscsiInitiatorGroupTargetAssociation -Confirm:$false
            Get-VsanIscsiInitiatorGroup | Remove-VsanIscsiInitiatorGroup -Confirm:$false
            Remove-VsanIscsiTarget -Target $t -Confirm:$false
            @(Get-VsanIscsiInitiatorGroup).Count");
         // The test expects the associated groups in the order g1, g2, which is the order they
         // were tied to the target.
         Assert.Equal(new[] { "g1:iqn.i:1+iqn.i:2,g2:iqn.i:1+iqn.i:2", "iqn.i:2", "g1,g2", "refused", "0" }, result);
      }

      [Fact]
      public void FileServiceDomains_AreCreatedChangedAndRemoved_AndANameOrAnIpConfigOutsideItsSubnetIsRefused()
      {
         var result = Vsan(@"
            (Set-VsanClusterConfiguration Cluster-01 -FileServiceEnabled $true -FileServiceNetwork 'VM Network' -Confirm:$false).FileServiceNetwork.Name
            $ip = 10, 11 | % { New-VsanFileServerIpConfig -Gateway 10.0.0.1 -IpAddress ""10.0.0.$_"" -SubnetMask 255.255.255.0 -Fqdn ""fs$_.corp.local"" -IsPrimary:($_ -eq 10) }
            try { New-VsanFileServerIpConfig -Gateway 10.1.0.1 -IpAddress 10.0.0.12 -SubnetMask 255.255.255.0 -Fqdn fs12.corp.local -ErrorAction Stop } catch { 'refused' }
            $d = 'd1', 'd2' | % { New-VsanFileServiceDomain -Cluster Cluster-01 -Name $_ -VsanFileServerIpConfig $ip -DnsSuffix corp.local -DnsServerAddress 10.0.0.2 }
            try { New-VsanFileServiceDomain -Cluster Cluster-01 -Name d1 -VsanFileServerIpConfig $ip -DnsSuffix corp.local -DnsServerAddress 10.0.0.2 -ErrorAction Stop } catch { 'refused' }
            ($d | Set-VsanFileServiceDomain -DnsServerAddress 10.0.0.3, 10.0.0.4 | % { ""$($_.Name):$($_.DnsServerAddress -join '+'):$($_.FileServerIPConfig.IpAddress -join '+')"" }) -join ','
            (Get-VsanFileServiceDomain -Name d1 | Set-VsanFileServiceDomain -Name d3).Name
            Get-VsanFileServiceDomain | Remove-VsanFileServiceDomain -Confirm:$false
            @(Get-VsanFileServiceDomain -Cluster Cluster-01).Count");
         // Changing the DNS servers of d1 and d2 keeps both IP configs, .10 and .11, on each
         // domain. The second refusal is the duplicate d1, and renaming d1 afterwards yields d3.
         Assert.Equal(new[] { "VM Network", "refused", "refused", "d1:10.0.0.3+10.0.0.4:10.0.0.10+10.0.0.11,d2:10.0.0.3+10.0.0.4:10.0.0.10+10.0.0.11", "d3", "0" }, result);
      }

      [Fact]
      public void FileShares_AreServedAtTheDomainsAddress_ChangedAndRemoved_AndOneNameForTwoSharesIsRefused()
      {
         var result = Vsan(@"
            $ip = New-VsanFileServerIpConfig -Gateway 10.0.0.1 -IpAddress 10.0.0.10 -SubnetMask 255.255.255.0 -Fqdn fs10.corp.local -IsPrimary
            $d = New-VsanFileServiceDomain -Cluster Cluster-01 -Name fsd -VsanFileServerIpConfig $ip -DnsSuffix corp.local -DnsServerAddress 10.0.0.2
            $perm = '10.0.0.0/24', '10.1.0.5' | % { New-VsanFileShareNetworkPermission -IPSetOrSubnet $_ -VsanFileShareAccessPermission ReadWrite -AllowSquashRoot }
            try { New-VsanFileShareNetworkPermission -IPSetOrSubnet 10.0.0.300 -VsanFileShareAccessPermission ReadOnly -ErrorAction Stop } catch { 'refused' }
            $s = 's1', 's2' | % { New-VsanFileShare -FileServiceDomain $d -Name $_ -HardQuotaGB 10 -SoftQuotaGB 5 -Label @{ team = 'a' } -StoragePolicy $p -FileShareNetworkPermission $perm }
            ($s | % { ""$($_.Name):$($_.AccessPoint['NFSv4.1']):$($_.VMHost.Name):$($_.FileShareNetworkPermission.IPSetOrSubnet -join '+')"" }) -join ','
            try { Set-VsanFileShare -FileShare $s -Name s3 -ErrorAction Stop } catch { 'refused' }
            (Get-VsanFileShare -Cluster Cluster-01 -Name s1, s2 | Set-VsanFileShare -HardQuotaGB 20 -SetLabel @{ env = 'x' } -RemoveLabel team | % { ""$($_.Name):$($_.HardQuotaGB):$($_.Label.Keys -join '+')"" }) -join ','
            Get-VsanFileShare -FileServiceDomain fsd | Remove-VsanFileShare -Confirm:$false
            @(Get-VsanFileShare).Count");
         // The second entry holds each share's NFSv4.1 access point; for example, s1 gives
         // fs10.corp.local:/vsanfs/s1.
         Assert.Equal(new[] { "refused", "s1:fs10.corp.local:/vsanfs/s1:esx-01.local:10.0.0.0/24+10.1.0.5,s2:fs10.corp.local:/vsanfs/s2:esx-01.local:10.0.0.0/24+10.1.0.5", "refused", "s1:20:env,s2:20:env", "0" }, result);
      }

      [Fact]
      public void FileShareSnapshots_AreTakenListedAndRemoved_AndATakenNameIsRefused()
      {
         // Snapshots a and b are taken on s1, named as a string. A second a, passed through $s, is
         // refused. Listing from an hour before now returns both snapshots, and removing a by name
         // leaves b.
         var result = Vsan(@"
            $ip = New-VsanFileServerIpConfig -Gateway 10.0.0.1 -IpAddress 10.0.0.10 -SubnetMask 255.255.255.0 -Fqdn fs10.corp.local -IsPrimary
            $d = New-VsanFileServiceDomain -Cluster Cluster-01 -Name fsd -VsanFileServerIpConfig $ip -DnsSuffix corp.local -DnsServerAddress 10.0.0.2
            $s = New-VsanFileShare -FileServiceDomain $d -Name s1 -StoragePolicy $p
            ('a', 'b' | % { New-VsanFileShareSnapshot -FileShare s1 -Name $_ } | % { ""$($_.Name):$($_.FileShare.Name)"" }) -join ','
            try { New-VsanFileShareSnapshot -FileShare $s -Name a -ErrorAction Stop } catch { 'refused' }
            (Get-VsanFileShareSnapshot -FileShare $s -StartTime (Get-Date).AddHours(-1) | % Name) -join ','
            Remove-VsanFileShareSnapshot -FileShareSnapshot a -Confirm:$false
            (Get-VsanFileShareSnapshot | % Name) -join ','");
         Assert.Equal(new[] { "a:s1,b:s1", "refused", "a,b", "b" }, result);
      }

      [Fact]
      public void FileServiceOvfs_AreDownloadedFromTheirUrls_AndAMissingOneIsReported()
      {
         var result = Vsan(@"
            $dir = (New-Item -ItemType Directory (Join-Path ([IO.Path]::GetTempPath()) ([Guid]::NewGuid()))).FullName
            '8.0.1', '8.0.2' | % { Set-Content ""$dir/fs-$_.ovf"" ""<Envelope xmlns='http://schemas.dmtf.org/ovf/envelope/1'><VirtualSystem><ProductSection><Version>$_</Version></ProductSection></VirtualSystem></Envelope>"" }
            Add-VsanFileServiceOvf -Url ('8.0.1', '8.0.2' | % { ""file://$dir/fs-$_.ovf"" }) -Confirm:$false
            try { Add-VsanFileServiceOvf -Url ""file://$dir/none.ovf"" -Confirm:$false -ErrorAction Stop } catch { 'refused' }
            Remove-Item $dir -Recurse
            Add-VsanFileServiceOvf -Cluster Cluster-01 -Confirm:$false
            (Get-VsanFileServiceOvfInfo | % Version) -join ','");
         // Adding from the URLs writes no output, so the refusal comes first. 8.0.3 is in neither
         // file, so it comes from the -Cluster call, listed after the two versions read from the
         // files.
         Assert.Equal(new[] { "refused", "8.0.1,8.0.2,8.0.3" }, result);
      }

      [Fact]
      public void IscsiVipConfig_IsTakenByTheIscsiTargetService_AndABadAddressIsRefused()
      {
         var result = Vsan(@"
            $vip = New-VsanIscsiVipConfig -IscsiVipEnabled $true -IPv4Address 10.0.0.50 -IPv4Gateway 10.0.0.1 -IPv4Subnet 255.255.255.0 -VSwitchConfigVSwitchName vSwitch0 -VSwitchConfigVlanId 10
            try { New-VsanIscsiVipConfig -IscsiVipEnabled $true -IPv4Address 10.0.0.500 -IPv4Gateway 10.0.0.1 -IPv4Subnet 255.255.255.0 -ErrorAction Stop } catch { 'refused' }
            $null = Get-VsanClusterConfiguration Cluster-01 | Set-VsanClusterConfiguration -IscsiTargetServiceEnabled $true -DefaultIscsiNetworkInterface vmk1 -VsanIscsiVip $vip -Confirm:$false
            (Get-VsanClusterConfiguration Cluster-01).VsanIscsiVipConfig | % { ""$($_.IscsiVipEnabled):$($_.IPv4Address):$($_.IPv4Gateway):$($_.VSwitchConfigSwitchName):$($_.VSwitchConfigVlanId)"" }");
         Assert.Equal(new[] { "refused", "True:10.0.0.50:10.0.0.1:vSwitch0:10" }, result);
      }

      [Fact]
      public void RemoteDatastores_AreMountedOnTheClientClustersHosts_AndAServerClusterConfigTakesOneDatastore()
      {
         var result = Vsan(@"
            function Mounted($n) { $v = $cl.ConnectivityService.ViNetClient; $h = $cl.InventoryService.GetVMHost($null, [string[]]$n, $null, $true, $null, $null, $null, $null, $null); ($v.GetView($h.ExtensionData.MoRef, $null).Datastore | % { $v.GetView($_, $null).Name } | ? { $_ -like 'vsan*' }) -join '+' }
            $c2 = [EvteTo.Vim.ManagedObjectReference]@{ Type = 'ClusterComputeResource'; Value = ((Get-VsanClusterConfiguration Cluster-02).Cluster.Id -split '-', 2)[1] }
            $null = (Get-VsanView -Id 'VsanVcClusterConfigSystem-vsan-cluster-config-system').VsanClusterReconfig($c2, $spec)
            $rc = New-RemoteVsanServerClusterConfig -Cluster Cluster-02 -NetWorkTopology Symmetric
            try { Add-VsanRemoteDatastore -Cluster Cluster-01 -RemoteDatastore 'vsanDatastore (1)', datastore-local -RemoteVsanServerClusterConfig $rc -Confirm:$false -ErrorAction Stop } catch { 'refused' }
            Add-VsanRemoteDatastore -Cluster Cluster-01 -RemoteDatastore 'vsanDatastore (1)' -RemoteVsanServerClusterConfig $rc -Confirm:$false
            ('esx-01.local', 'esx-02.local', 'esx-04.local' | % { Mounted $_ }) -join ','
            (Get-VsanClusterConfiguration Cluster-01).RemoteDatastore.Name
            Remove-VsanRemoteDatastore -Cluster Cluster-01 -RemoteDatastore 'vsanDatastore (1)' -Confirm:$false
            ('esx-01.local', 'esx-04.local' | % { Mounted $_ }) -join ','");
         // esx-01 and esx-02 show their own vsanDatastore plus the mounted vsanDatastore (1).
         // esx-04, a Cluster-02 host, shows only vsanDatastore (1). After removal, esx-01 keeps
         // only vsanDatastore and esx-04 is unchanged.
         Assert.Equal(new[] { "refused", "vsanDatastore+vsanDatastore (1),vsanDatastore+vsanDatastore (1),vsanDatastore (1)", "vsanDatastore (1)", "vsanDatastore,vsanDatastore (1)" }, result);
      }

      [Fact]
      public void HciMeshDatastoreSources_OfferTheRemoteVcentersVsanDatastores_AndAWrongPasswordIsRefused()
      {
         // A second client logs in to vc-mesh.local and turns vSAN on for every cluster it finds
         // there, giving that vCenter vSAN datastores to offer. A wrong password is refused before
         // the source is made with the right one. Removing the source is refused while its
         // datastores are mounted on Cluster-01, and it succeeds once they are removed.
         var result = Vsan(@"
            $b = [EvteTo.Vim.VimClientImpl]::new(); $null = $b.Login('https://vc-mesh.local/sdk', 'administrator@local', 'Passw0rd!')
            $b.FindEntityViews([EvteTo.Vim.ClusterComputeResource], $null, $null, $null) | % { $null = $_.ReconfigureComputeResource_Task([EvteTo.Vim.ClusterConfigSpecEx]@{ VsanConfig = @{ Enabled = $true } }, $true) }
            try { New-VsanHCIMeshDatastoreSource -VCHost vc-mesh.local -User administrator@local -Password wrong -ErrorAction Stop } catch { 'refused' }
            $null = New-VsanHCIMeshDatastoreSource -VCHost vc-mesh.local -User administrator@local -Password Passw0rd!
            $src = Get-VsanHCIMeshDatastoreSource -VCHost vc-mesh.local
            ""$($src.VCHost):$($src.LinkType)""
            $ds = Get-VsanHCIMeshDatastore -VsanHCIMeshDatastoreSource $src
            Add-VsanRemoteDatastore -Cluster Cluster-01 -XVCDatastore $ds -Confirm:$false
            ((Get-VsanClusterConfiguration Cluster-01).VsanXVCDatastore | % { $_.OwnerVcAddress }) -join ','
            try { $src | Remove-VsanHCIMeshDatastoreSource -User administrator@local -Password Passw0rd! -Confirm:$false -ErrorAction Stop } catch { 'refused' }
            Remove-VsanRemoteDatastore -Cluster Cluster-01 -XVCDatastore $ds -Confirm:$false
            $src | Remove-VsanHCIMeshDatastoreSource -User administrator@local -Password Passw0rd! -Confirm:$false
            @(Get-VsanHCIMeshDatastoreSource -VCHost vc-mesh.local).Count");
         // The two vc-mesh.local entries are the owner addresses of the two XVC datastores mounted
         // on Cluster-01.
         Assert.Equal(new[] { "refused", "vc-mesh.local:standalone", "vc-mesh.local,vc-mesh.local", "refused", "0" }, result);
      }
   }
}
