/*
 * Exercises the VMC PowerShell module with one script per test. Each script loads evteto.vmc.dll,
 * starts VmcServer on port 443 only while its Port is still 0, resets VmcService data, sets
 * InvalidCertificateAction to Ignore and points the module's URL variables at that server before
 * calling Connect-Vmc. Each body runs inside a try after $west and $east are looked up by name.
 * The finally disconnects $server only if it is still connected, since some bodies disconnect it
 * themselves. Bodies may change the data freely because the next test's Reset runs again before it
 * signs in.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// Each job of the VMC module against the VMC service and CSP sign-in stand-in (stubs/evteto.vmc). Connect-Vmc
   /// always uses port 443, so the stand-in is started there once per process; each test starts from its seed
   /// (two SDDCs, an SDDC group, two outposts, an AWS account with two subnets) and signs in with its API token.
   /// Connections with the same user are shared in the process and counted, so each test disconnects its own.
   /// </summary>
   public class VmcTests
   {
      private static string[] Vmc(string body)
      {
         // The Port check limits the server start to once per process, while Reset runs on every
         // call so that state left by an earlier test is discarded. {{body}} sits inside the try,
         // so the body can use $server, $west and $east, and the finally still runs when the body
         // throws.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/evteto.vmc.dll'
            if ([evteto.vmc.standin.VmcServer]::Port -eq 0) { $null = [evteto.vmc.standin.VmcServer]::Start(443) }
            [evteto.vmc.standin.VmcService]::Reset()
            [EvteTo.VimAutomation.ViCore.Util10.SettingsManager]::InvalidCertificateAction = 'Ignore'
            $VmcAuthenticationUrl = [evteto.vmc.standin.VmcServer]::AuthenticationUrl
            $VmcApiMetadataUrl = [evteto.vmc.standin.VmcServer]::MetadataUrl
            $VmcServer = '127.0.0.1'
            $server = Connect-Vmc -ApiToken vmc-api-token-3f1c9b2e
            try {
               $west = Get-VmcSddc -Name Sddc-West; $east = Get-VmcSddc -Name Sddc-East
            {{body}}
            } finally { if ($server.IsConnected) { Disconnect-Vmc -Server $server -Confirm:$false } }
            """;
         // The ?. operator keeps null outputs as null entries instead of throwing on them.
         return PowerShellHost.Run(script, "EvteTo.VimAutomation.Vmc.psd1").Select(o => o?.ToString()).ToArray();
      }

      [Fact]
      public void ConnectVmc_BecomesDefaultServer()
      {
         // Three values are interpolated into one string so the expected array holds a single
         // entry. A count of 1 means the new connection is the only default server.
         var result = Vmc("""
            "$($server.IsConnected) $($server.User) $($global:DefaultVmcServers.Count)"
            """);
         Assert.Equal(new[] { "True cloudadmin@example.org 1" }, result);
      }

      [Fact]
      public void ConnectVmc_WrongApiTokenRefused()
      {
         // A second Connect-Vmc with a bad token runs while the first session stays open. The
         // error message must contain invalid_grant, and Assert.Single requires exactly one output
         // line.
         var result = Vmc("""
            try { Connect-Vmc -ApiToken wrong-token -ErrorAction Stop; 'connected' } catch { $_.Exception.Message }
            """);
         Assert.Contains("invalid_grant", Assert.Single(result));
      }

      [Fact]
      public void DisconnectVmc_EndsTheSession()
      {
         // Disconnect-Vmc without -Server acts on the default server. Afterwards $server reports
         // not connected, no default servers remain, and Get-VmcSddc fails. The finally then skips
         // its own Disconnect because IsConnected is False.
         var result = Vmc("""
            Disconnect-Vmc -Confirm:$false
            "$($server.IsConnected) $($global:DefaultVmcServers.Count)"
            try { Get-VmcSddc -ErrorAction Stop; 'listed' } catch { $_.Exception.Message }
            """);
         Assert.Equal("False 0", result[0]);
         Assert.Contains("Not connected", result[1]);
      }

      [Fact]
      public void GetVmcOrganization_ReadsLimits()
      {
         // Writes one line per organization. The single expected line shows one seeded
         // organization with hosts per SDDC limited to 1..16 and an SDDC limit of 5.
         var result = Vmc("""
            Get-VmcOrganization | % { "$($_.Name) $($_.MinHostsPerSddc) $($_.MaxHostsPerSddc) $($_.SddcLimit)" }
            """);
         Assert.Equal(new[] { "Example Org 1 16 5" }, result);
      }

      [Fact]
      public void GetVmcService_ListsAndFiltersServices()
      {
         // Uses the raw service bindings. -Name takes several wildcards at once, and the orgs
         // service's list() supplies the org ID that the SDDC service needs. The SDDC listed as
         // Sddc-West must carry the ID Get-VmcSddc returned, patch renames it, and create returns
         // a task whose type is asserted.
         var result = Vmc("""
            (Get-VmcService -Name *.sddcs,*.clusters | % Name) -join ','
            @(Get-VmcService).Count -gt 2
            $org = (Get-VmcService com.evteto.vmc.orgs).list().id; $sddcs = Get-VmcService com.evteto.vmc.orgs.sddcs
            ($sddcs.list($org) | Where-Object name -eq 'Sddc-West').id -eq $west.Id
            $sddcs.patch($org, $west.Id, @{ name = 'Sddc-North' }).name
            $sddcs.create($org, @{ name = 'Sddc-New'; num_hosts = 1; region = 'us-west-2' }).task_type
            """);
         Assert.Equal(new[] { "com.evteto.vmc.orgs.sddcs,com.evteto.vmc.orgs.sddcs.clusters", "True", "True", "Sddc-North", "SDDC-PROVISION" }, result);
      }

      [Fact]
      public void GetAwsAccount_ListsAndGetsById()
      {
         // The same Id is passed twice and Sort-Object -Unique collapses the results, so one line
         // is printed however many copies come back. An unknown Id fails with a message that names
         // the organization and the requested account number.
         var result = Vmc("""
            $account = Get-AwsAccount
            "$($account.AccountNumber) $($account.CFStackName) $($account.State)"
            (Get-AwsAccount -Id $account.Id, $account.Id | % AccountNumber | Sort-Object -Unique)
            try { Get-AwsAccount -Id no-such-account -ErrorAction Stop } catch { $_.Exception.Message }
            """);
         Assert.Equal(new[] { "123456789012 vmc-linked-account ACTIVE", "123456789012" }, result[..2]);
         Assert.Contains("organization: b2f6e0a4-5c1d-4d8e-9a37-1f0c2e6d8a11 with accountNo: no-such-account", result[2]);
      }

      [Fact]
      public void GetAwsVpcSubnet_ListsSubnetsOfTheRegion()
      {
         // Only us-west-2 has subnets in the seed data, so the us-east-1 query, wrapped in @(),
         // counts 0 instead of printing nothing.
         var result = Vmc("""
            Get-AwsVpcSubnet -AwsAccount (Get-AwsAccount) -Region us-west-2 | % { "$($_.Id) $($_.CidrBlock) $($_.IsCompatible)" }
            @(Get-AwsVpcSubnet -AwsAccount (Get-AwsAccount) -Region us-east-1).Count
            """);
         Assert.Equal(new[] { "subnet-01a2b3c4 172.31.0.0/20 True", "subnet-05d6e7f8 172.31.16.0/20 False", "0" }, result);
      }

      [Fact]
      public void GetVmcOutpost_ByNameAndId()
      {
         // The -Name filter mixes a wildcard with an exact name, and the -Id filter takes every ID
         // from a first call. Both forms must return both outposts in seed order. An unknown Id
         // must throw.
         var result = Vmc("""
            Get-VmcOutpost | % { "$($_.Name) $($_.AwsConnectionState) $($_.ReadinessState) $($_.HostsCount) $($_.CpuCapacityGHz)" }
            (Get-VmcOutpost -Name *Seattle, Outpost-Portland | % Name) -join ','
            (Get-VmcOutpost -Id (Get-VmcOutpost | % Id) | % Name) -join ','
            try { Get-VmcOutpost -Id no-such-outpost -ErrorAction Stop } catch { 'not found' }
            """);
         Assert.Equal(new[] { "Outpost-Seattle Connected Ready 3 7.5", "Outpost-Portland Disconnected Ready 2 5",
            "Outpost-Seattle,Outpost-Portland", "Outpost-Seattle,Outpost-Portland", "not found" }, result);
      }

      [Fact]
      public void GetVmcSddc_ByNameIdAndGroup()
      {
         // With -Id the results follow the order the IDs were given, so East comes before West.
         // The -Name and -SddcGroup forms come back West first.
         var result = Vmc("""
            (Get-VmcSddc -Name Sddc-West, Sddc-East | % { "$($_.Name):$($_.HostCount):$($_.IsSiteRecoveryEnabled)" }) -join ','
            (Get-VmcSddc -Id $east.Id, $west.Id | % Name) -join ','
            (Get-VmcSddc -SddcGroup (Get-VmcSddcGroup) | % Name) -join ','
            """);
         Assert.Equal(new[] { "Sddc-West:3:False,Sddc-East:4:True", "Sddc-East,Sddc-West", "Sddc-West,Sddc-East" }, result);
      }

      [Fact]
      public void NewVmcSddc_DeploysWithoutAndWithLinkedAccount()
      {
         // The first SDDC skips account linking, so its link state is Delayed. The second links
         // the AWS account with both subnets and an outpost and requests a stretched cluster. The
         // last line checks the stretched flag on the returned object and on a fresh lookup, and
         // checks that it is False on the seeded Sddc-West.
         var result = Vmc("""
            $sddc = New-VmcSddc -Name Sddc-New -Region us-west-2 -HostCount 2 -SkipAccountLinking -Confirm:$false
            "$($sddc.Name) $($sddc.DeploymentState) $($sddc.HostCount) $($sddc.AccountLinkState)"
            $subnets = Get-AwsVpcSubnet -AwsAccount (Get-AwsAccount) -Region us-west-2
            $sddc = New-VmcSddc -Name Sddc-Linked -Region us-west-2 -HostCount 1 -AwsAccount (Get-AwsAccount) -AwsVpcSubnet $subnets -Outpost Outpost-Seattle -StretchedCluster -Confirm:$false
            "$($sddc.Name) $($sddc.AccountLinkState) $($sddc.Outpost.Name)"
            (Get-VmcSddc | % Name) -join ','
            "$($sddc.IsStretchedCluster) $((Get-VmcSddc -Name Sddc-Linked).IsStretchedCluster) $($west.IsStretchedCluster)"
            """);
         Assert.Equal(new[] { "Sddc-New Ready 2 Delayed", "Sddc-Linked Active Outpost-Seattle", "Sddc-West,Sddc-East,Sddc-New,Sddc-Linked", "True True False" }, result);
      }

      [Fact]
      public void SetVmcSddc_RenamesUpsizesAndTogglesSiteRecovery()
      {
         // Every call targets the same $west object in turn. The last call passes both SDDCs with
         // -Force and writes one flag per SDDC.
         var result = Vmc("""
            (Set-VmcSddc -Sddc $west -Name Sddc-North -Confirm:$false).Name
            (Set-VmcSddc -Sddc $west -Upsize -Confirm:$false).AppliancesSize
            (Set-VmcSddc -Sddc $west -EnableSiteRecovery -SrmExtensionSuffix north -Confirm:$false).IsSiteRecoveryEnabled
            (Set-VmcSddc -Sddc $west, $east -DisableSiteRecovery -Force -Confirm:$false | % IsSiteRecoveryEnabled) -join ','
            """);
         Assert.Equal(new[] { "Sddc-North", "Large", "True", "False,False" }, result);
      }

      [Fact]
      public void RemoveVmcSddc_DeletesSddcs()
      {
         // With -RunAsync the delete returns a task at once, so the loop polls up to 50 times at
         // 100 ms (about 5 s) until Sddc-East disappears from the list. The synchronous removal of
         // $west then leaves no SDDCs, while -IncludeDeleted still lists both.
         var result = Vmc("""
            (Remove-VmcSddc -Sddc Sddc-East -RunAsync -Confirm:$false).Description
            for ($i = 0; $i -lt 50 -and (Get-VmcSddc | ? Name -eq Sddc-East); $i++) { Start-Sleep -Milliseconds 100 }
            (Get-VmcSddc | % Name) -join ','
            Remove-VmcSddc -Sddc $west -Confirm:$false
            @(Get-VmcSddc).Count
            (Get-VmcSddc -IncludeDeleted | % Name) -join ','
            """);
         Assert.Equal(new[] { "Deleting SDDC - Sddc-East", "Sddc-West", "0", "Sddc-West,Sddc-East" }, result);
      }

      [Fact]
      public void GetVmcSddcCluster_BySddcIdAndName()
      {
         // In the seed, Sddc-West has one cluster of 3 hosts and Sddc-East has two clusters of 2.
         // The -Name lookup searches across SDDCs and finds only East's Cluster-2.
         var result = Vmc("""
            (Get-VmcSddcCluster -Sddc $west, $east | % { "$($_.Sddc.Name)/$($_.Name):$($_.HostCount)" }) -join ','
            (Get-VmcSddcCluster -ClusterId (Get-VmcSddcCluster -Sddc $east | % Id) | % Name) -join ','
            (Get-VmcSddcCluster -Name Cluster-2 | % { "$($_.Sddc.Name)/$($_.Name)" })
            """);
         Assert.Equal(new[] { "Sddc-West/Cluster-1:3,Sddc-East/Cluster-1:2,Sddc-East/Cluster-2:2", "Cluster-1,Cluster-2", "Sddc-East/Cluster-2" }, result);
      }

      [Fact]
      public void NewVmcSddcCluster_AddsClusters()
      {
         // Each SDDC gets one new 2-host cluster numbered on from its existing ones, so West gets
         // Cluster-2 and East gets Cluster-3. The total across both SDDCs rises from 3 to 5.
         var result = Vmc("""
            (New-VmcSddcCluster -Sddc $west, $east -HostCount 2 -Confirm:$false | % { "$($_.Sddc.Name)/$($_.Name):$($_.HostCount)" }) -join ','
            @(Get-VmcSddcCluster -Sddc $west, $east).Count
            """);
         Assert.Equal(new[] { "Sddc-West/Cluster-2:2,Sddc-East/Cluster-3:2", "5" }, result);
      }

      [Fact]
      public void RemoveVmcSddcCluster_RemovesClustersButNotThePrimary()
      {
         // After a Cluster-2 is added to West, piping every Cluster-2 to removal clears it from
         // both SDDCs. Piping West's only remaining cluster, its primary, must then fail with the
         // primary-cluster message.
         var result = Vmc("""
            $null = New-VmcSddcCluster -Sddc $west -HostCount 1 -Confirm:$false
            Get-VmcSddcCluster -Name Cluster-2 | Remove-VmcSddcCluster -Confirm:$false
            (Get-VmcSddcCluster -Sddc $west, $east | % { "$($_.Sddc.Name)/$($_.Name)" }) -join ','
            try { Get-VmcSddcCluster -Sddc $west | Remove-VmcSddcCluster -Confirm:$false -ErrorAction Stop } catch { $_.Exception.Message }
            """);
         Assert.Equal("Sddc-West/Cluster-1,Sddc-East/Cluster-1", result[0]);
         Assert.Contains("primary cluster", result[1]);
      }

      [Fact]
      public void AddVmcSddcHost_ToSddcsAndClusters()
      {
         // The -Sddc form adds one host to each SDDC's Cluster-1 (West 3→4, East 2→3). The
         // -Cluster form then adds 2 to each of East's clusters (Cluster-1 3→5, Cluster-2 2→4).
         var result = Vmc("""
            Add-VmcSddcHost -Sddc $west, $east -HostCount 1 -Confirm:$false
            Add-VmcSddcHost -Cluster (Get-VmcSddcCluster -Sddc $east) -HostCount 2 -Confirm:$false
            (Get-VmcSddcCluster -Sddc $west, $east | % { "$($_.Name):$($_.HostCount)" }) -join ','
            """);
         Assert.Equal(new[] { "Cluster-1:4,Cluster-1:5,Cluster-2:4" }, result);
      }

      [Fact]
      public void RemoveVmcSddcHost_FromSddcsAndClusters()
      {
         // Removing one host per SDDC takes West to 2 and East's Cluster-1 to 1. The HostCount
         // filter then selects only West (2) and East's Cluster-2 (2) and takes each to 1. A
         // further removal from West would drop below 1 and fails with the range message.
         var result = Vmc("""
            Remove-VmcSddcHost -Sddc $west, $east -HostCount 1 -Confirm:$false
            Remove-VmcSddcHost -Cluster (Get-VmcSddcCluster -Sddc $west, $east | ? HostCount -gt 1) -HostCount 1 -Confirm:$false
            (Get-VmcSddcCluster -Sddc $west, $east | % { "$($_.Name):$($_.HostCount)" }) -join ','
            try { Remove-VmcSddcHost -Sddc $west -HostCount 1 -Confirm:$false -ErrorAction Stop } catch { $_.Exception.Message }
            """);
         Assert.Equal("Cluster-1:1,Cluster-1:1,Cluster-2:1", result[0]);
         Assert.Contains("between 1 and 16", result[1]);
      }

      [Fact]
      public void GetVmcClusterEdrsPolicy_ReadsPolicyOfClusters()
      {
         // Writes one line per cluster in the order they were piped. Every seeded cluster has the
         // same cost policy with 1 to 16 hosts, enabled.
         var result = Vmc("""
            Get-VmcClusterEdrsPolicy -Cluster (Get-VmcSddcCluster -Sddc $west, $east) | % { "$($_.Cluster.Name):$($_.EdrsType):$($_.MinHostCount):$($_.MaxHostCount):$($_.IsEnabled)" }
            """);
         Assert.Equal(new[] { "Cluster-1:cost:1:16:True", "Cluster-1:cost:1:16:True", "Cluster-2:cost:1:16:True" }, result);
      }

      [Fact]
      public void SetVmcClusterEdrsPolicy_SetsAndDisables()
      {
         // Both East clusters get the performance policy with 2 to 8 hosts. Then only the first
         // cluster is disabled, so the final read shows False for it and True for the second.
         var result = Vmc("""
            $clusters = Get-VmcSddcCluster -Sddc $east
            Set-VmcClusterEdrsPolicy -Cluster $clusters -PolicyType performance -MinHostCount 2 -MaxHostCount 8 -Confirm:$false | % { "$($_.EdrsType):$($_.MinHostCount):$($_.MaxHostCount)" }
            Set-VmcClusterEdrsPolicy -Cluster $clusters[0] -Disable -Confirm:$false | % IsEnabled
            Get-VmcClusterEdrsPolicy -Cluster $clusters | % IsEnabled
            """);
         Assert.Equal(new[] { "performance:2:8", "performance:2:8", "False", "False", "True" }, result);
      }

      [Fact]
      public void GetVmcSddcGroup_ByNameAndId()
      {
         // The same Id is given twice and Sort-Object -Unique collapses the results, so one name
         // is printed.
         var result = Vmc("""
            $group = Get-VmcSddcGroup -Name Group-1
            "$($group.Name) $($group.IsVCenterLinkingEnabled)"
            (Get-VmcSddcGroup -Id $group.Id, $group.Id | % Name | Sort-Object -Unique)
            """);
         Assert.Equal(new[] { "Group-1 True", "Group-1" }, result);
      }

      [Fact]
      public void GetVmcSddcNetworkService_ReachesTheNsxtManagerOfEachSddc()
      {
         // The two network URL variables are set inside the body so the service resolves against
         // the server's SDDC network API. On West, patch creates segment 'web' and get returns its
         // path. East's segment list stays empty, which shows each SDDC reaches a separate
         // manager.
         var result = Vmc("""
            $VmcSddcNetworkApiBaseUrl = [evteto.vmc.standin.VmcServer]::SddcNetworkApiBaseUrl
            $VmcSddcNetworkApiMetadataUrl = [evteto.vmc.standin.VmcServer]::SddcNetworkApiMetadataUrl
            $org = (Get-VmcOrganization).Id
            $segments = Get-VmcSddcNetworkService -OrgId $org -SddcId $west.Id -Name *segments -WarningAction SilentlyContinue
            $segments.Name
            $null = $segments.patch('web', @{ display_name = 'Web' })
            $segments.get('web').path
            @((Get-VmcSddcNetworkService -OrgId $org -SddcId $east.Id -Name *segments -WarningAction SilentlyContinue).list().results).Count
            """);
         Assert.Equal(new[] { "com.evteto.nsx_policy.infra.segments", "/policy/api/v1/infra/segments/web", "0" }, result);
      }

      [Fact]
      public void GetVmcSddcSiteRecovery_ReadsStateOfSddcs()
      {
         // The expected states are Deactivated for West and Activated for East, matching the
         // seeded IsSiteRecoveryEnabled values.
         var result = Vmc("""
            Get-VmcSddcSiteRecovery -Sddc $west, $east | % { "$($_.Sddc.Name):$($_.SiteRecoveryState)" }
            """);
         Assert.Equal(new[] { "Sddc-West:Deactivated", "Sddc-East:Activated" }, result);
      }

      [Fact]
      public void GetVmcSddcSiteRecoveryInstance_ListsSrmNodes()
      {
         // Enabling site recovery on West with suffix 'west' gives an extension key ending in that
         // suffix. East keeps its seeded key, which has no suffix.
         var result = Vmc("""
            $null = Set-VmcSddc -Sddc $west -EnableSiteRecovery -SrmExtensionSuffix west -Confirm:$false
            Get-VmcSddcSiteRecoveryInstance -Sddc $west, $east | % { "$($_.Sddc.Name):$($_.SrmExtensionKey):$($_.State)" }
            """);
         Assert.Equal(new[] { "Sddc-West:com.evteto.vcDr-west:Ready", "Sddc-East:com.evteto.vcDr:Ready" }, result);
      }

      [Fact]
      public void NewVmcSddcSiteRecoveryInstance_AddsSrmNodes()
      {
         // West is enabled without a suffix first. One new 'second' instance per SDDC brings the
         // total to 4. With -RunAsync, a task is returned instead of an instance, and its
         // description is checked.
         var result = Vmc("""
            $null = Set-VmcSddc -Sddc $west -EnableSiteRecovery -Confirm:$false
            New-VmcSddcSiteRecoveryInstance -Sddc $west, $east -SrmExtensionSuffix second -Confirm:$false | % { "$($_.Sddc.Name):$($_.SrmExtensionKey):$($_.State)" }
            @(Get-VmcSddcSiteRecoveryInstance -Sddc $west, $east).Count
            (New-VmcSddcSiteRecoveryInstance -Sddc $east -SrmExtensionSuffix third -RunAsync -Confirm:$false).Description
            """);
         Assert.Equal(new[] { "Sddc-West:com.evteto.vcDr-second:Ready", "Sddc-East:com.evteto.vcDr-second:Ready", "4",
            "Creating Site Recovery instance for SDDC Sddc-East" }, result);
      }

      [Fact]
      public void RemoveVmcSddcSiteRecoveryInstance_RemovesSrmNodes()
      {
         // Two suffixed instances are added to East. Only instances whose SrmExtensionKeySuffix is
         // non-empty are piped to removal, which leaves just the seeded unsuffixed instance.
         var result = Vmc("""
            $null = New-VmcSddcSiteRecoveryInstance -Sddc $east -SrmExtensionSuffix b -Confirm:$false
            $null = New-VmcSddcSiteRecoveryInstance -Sddc $east -SrmExtensionSuffix c -Confirm:$false
            Get-VmcSddcSiteRecoveryInstance -Sddc $east | ? SrmExtensionKeySuffix | Remove-VmcSddcSiteRecoveryInstance -Confirm:$false
            (Get-VmcSddcSiteRecoveryInstance -Sddc $east | % SrmExtensionKey) -join ','
            """);
         Assert.Equal(new[] { "com.evteto.vcDr" }, result);
      }
   }
}
