/*
 * Drives the Storage module's cmdlets against a connected VI server. The Spbm helper prefixes each
 * test body with a connection and a Fails function, runs it with the Storage Commands module
 * imported, and returns every output as a string. Each test checks those strings in order. The
 * sequences trace rules of the cmdlets: type checks on rule values, refusal to remove a policy in
 * use, and which replication group states allow which operations.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The Storage module's SPBM, replication, VASA and VAIO filter cmdlets against the VI and SMS stand-ins; a test that
   /// changes state connects to a host of its own.</summary>
   public class SpbmTests
   {
      /// <summary>
      /// The script connects through the ViCore service to the host on port 443 over https. Fails
      /// runs a block and returns 'no error', or only the last tab-separated part of the trimmed
      /// exception message, so assertions compare bare message text. The default host is shared by
      /// the tests that only read.
      /// </summary>
      private static string[] Spbm(string body, string host = "vc-spbm.local") => PowerShellHost.Run(@"
         $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
         $null = $vc.ClientManager.ConnectViServer([string[]]'" + host + @"', 443, 'https', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
         function Fails($block) { try { & $block; 'no error' } catch { ($_.Exception.Message.Trim() -split ""`t"")[-1] } }
         " + body, "EvteTo.VimAutomation.Storage.Commands.psd1").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void GetSpbmCapability_ListsTheNamespacesCapabilitiesAndFiltersByName()
      {
         // With -Name the output follows the listed order, not the order of the names given:
         // stripeWidth was asked for first but comes second.
         var result = Spbm(@"
            (Get-SpbmCapability).Name -join ','
            (Get-SpbmCapability -Name VSAN.stripeWidth, VSAN.hostFailuresToTolerate | % { $_.Name + ':' + $_.ValueType.Name + ':' + $_.DefaultValue }) -join ','");
         Assert.Equal("vmcrypt.AllowCleartextFilters,VSAN.forceProvisioning,VSAN.hostFailuresToTolerate,VSAN.proportionalCapacity,VSAN.stripeWidth", result[0]);
         Assert.Equal("VSAN.hostFailuresToTolerate:Int32:1,VSAN.stripeWidth:Int32:1", result[1]);
      }

      [Fact]
      public void NewSpbmRuleAndRuleSet_BuildRulesOfCapabilitiesNamedAndRefuseAValueOfTheWrongType()
      {
         // -Capability accepts either a name or a capability object. The rule set's ToString
         // writes each rule as (name=value), joined by AND in the order given. A string value for
         // an Int32 capability is refused.
         var result = Spbm(@"
            $rules = (New-SpbmRule -Capability VSAN.stripeWidth -Value 2), (New-SpbmRule -Capability (Get-SpbmCapability -Name VSAN.hostFailuresToTolerate) -Value 1)
            (New-SpbmRuleSet -AllOfRules $rules).ToString()
            Fails { New-SpbmRule -Capability VSAN.stripeWidth -Value 'two' -ErrorAction Stop }");
         Assert.Equal(new[] { "(VSAN.stripeWidth=2) AND (VSAN.hostFailuresToTolerate=1)", "Error Value Type does not match." }, result);
      }

      [Fact]
      public void NewSpbmRule_TagRulesOfOneCategoryMakeAPolicyThatGetSpbmStoragePolicyFindsByTag()
      {
         // Tags of one category become a single rule shown as (a OR b). -Tag finds the policy
         // through any one of its tags. Tags from two categories fail as soon as the rule is
         // built.
         var result = Spbm(@"
            $null = New-SpbmStoragePolicy -Name Tiered -AnyOfRuleSets (New-SpbmRuleSet -AllOfRules (New-SpbmRule -AnyOfTags tier-gold, tier-silver))
            Get-SpbmStoragePolicy -Tag tier-silver | % { $_.Name + ':' + ($_.AnyOfRuleSets -join ';') }
            Fails { New-SpbmRule -AnyOfTags tier-gold, team-web -ErrorAction Stop }", "vc-spbm-tag.local");
         Assert.Equal(new[] { "Tiered:(tier-gold OR tier-silver)", "All of the tags in the rule should belong to the same VC tag category." }, result);
      }

      [Fact]
      public void GetSpbmStoragePolicy_ListsThePoliciesAndFindsThemByName()
      {
         // Three policies exist at first. Silver's rule set holds two rules joined by AND, and
         // Gold's holds one.
         var result = Spbm(@"
            (Get-SpbmStoragePolicy).Name -join ','
            Get-SpbmStoragePolicy -Name Silver, Gold | % { $_.Name + ':' + $_.PolicyCategory + ':' + ($_.AnyOfRuleSets -join ';') }");
         Assert.Equal(new[]
         {
            "Default Storage Policy,Silver,Gold",
            "Silver:REQUIREMENT:(VSAN.hostFailuresToTolerate=1) AND (VSAN.stripeWidth=2)", "Gold:REQUIREMENT:(VSAN.hostFailuresToTolerate=2)"
         }, result);
      }

      [Fact]
      public void NewSetRemoveSpbmStoragePolicy_CreateChangeAndDeleteUnusedPoliciesOnly()
      {
         // Trace: P1 and P2 are created, and a second P1 is refused. P1 is renamed P3 with a
         // stripeWidth of 4. Removing P3, P2 and Silver reports that Silver is in use, yet the
         // final list no longer holds P3 or P2. So the unused policies in the request are removed
         // and only the one in use is refused.
         var result = Spbm(@"
            $set = New-SpbmRuleSet -AllOfRules (New-SpbmRule -Capability VSAN.stripeWidth -Value 3)
            $null = New-SpbmStoragePolicy -Name P1 -Description one -AnyOfRuleSets $set
            $null = New-SpbmStoragePolicy -Name P2 -AnyOfRuleSets $set
            Fails { New-SpbmStoragePolicy -Name P1 -AnyOfRuleSets $set -ErrorAction Stop }
            $p = Set-SpbmStoragePolicy -StoragePolicy P1 -Name P3 -Description three -AnyOfRuleSets (New-SpbmRuleSet -AllOfRules (New-SpbmRule -Capability VSAN.stripeWidth -Value 4))
            $p.Name + ':' + $p.Description + ':' + ($p.AnyOfRuleSets -join ';')
            Fails { Remove-SpbmStoragePolicy -StoragePolicy P3, P2, Silver -Confirm:$false -ErrorAction Stop }
            (Get-SpbmStoragePolicy).Name -join ','", "vc-spbm-policy.local");
         Assert.Equal(new[]
         {
            "A storage policy named P1 already exists.", "P3:three:(VSAN.stripeWidth=4)", "The storage policy Silver is in use.", "Default Storage Policy,Silver,Gold"
         }, result);
      }

      [Fact]
      public void ExportImportSpbmStoragePolicy_WriteThePolicyToTheFileNamedAndReadItBackUnderANewName()
      {
         // -Force lets the first export overwrite a file left by an earlier run. The second
         // export, without -Force, fails because the file now exists. Import reads the rules back
         // under a new name and description.
         var result = Spbm(@"
            $file = Join-Path ([IO.Path]::GetTempPath()) 'spbm-silver.xml'
            $null = Export-SpbmStoragePolicy -StoragePolicy Silver -FilePath $file -Force
            Fails { Export-SpbmStoragePolicy -StoragePolicy Gold -FilePath $file -ErrorAction Stop }
            $p = Import-SpbmStoragePolicy -Name 'Silver copy' -Description copied -FilePath $file
            $p.Name + ':' + $p.Description + ':' + ($p.AnyOfRuleSets -join ';')
            Remove-Item $file", "vc-spbm-export.local");
         Assert.Equal(new[] { "The sps.xml file already exists in this directory. Use -Force parameter to overwrite.", "Silver copy:copied:(VSAN.hostFailuresToTolerate=1) AND (VSAN.stripeWidth=2)" }, result);
      }

      [Fact]
      public void GetSpbmCompatibleStorage_ListsTheDatastoresWhoseCapabilitiesSatisfyThePolicy()
      {
         // The default policy matches both datastores, Silver only the shared one, and Gold none,
         // so Count is 0.
         var result = Spbm(@"
            (Get-SpbmCompatibleStorage -StoragePolicy 'Default Storage Policy').Name -join ','
            (Get-SpbmCompatibleStorage -StoragePolicy Silver).Name -join ','
            (Get-SpbmCompatibleStorage -StoragePolicy Gold).Count");
         Assert.Equal(new[] { "datastore-shared,datastore-local", "datastore-shared", "0" }, result);
      }

      [Fact]
      public void GetSpbmEntityConfiguration_ReadsThePoliciesOfVMsDisksAndDatastores()
      {
         // -StoragePolicy returns both the VM and its disk, each with its replication group.
         // -CheckComplianceNow gives each VM's compliance status. The shared datastore carries the
         // default policy.
         var result = Spbm(@"
            Get-SpbmEntityConfiguration -StoragePolicy Silver | % { $_.Name + ':' + $_.StoragePolicy + ':' + $_.ReplicationGroup }
            $vms = (Get-SpbmEntityConfiguration -VMsOnly | ? Name -in 'db-01', 'web-01').Entity
            Get-SpbmEntityConfiguration -VM $vms -CheckComplianceNow | % { $_.Name + ':' + $_.ComplianceStatus }
            (Get-SpbmEntityConfiguration -Datastore datastore-shared).StoragePolicy.Name");
         Assert.Equal(new[] { "web-01:Silver:rg-web", "Hard disk 1:Silver:rg-web", "web-01:compliant", "db-01:nonCompliant", "Default Storage Policy" }, result);
      }

      [Fact]
      public void SetSpbmEntityConfiguration_AssociatesAVMAndADatastoreWithAPolicy()
      {
         // Once db-01 joins Silver, the Silver VM list becomes web-01,db-01. Giving both
         // -ReplicationGroup and -AutoReplicationGroup is refused, while -AutoReplicationGroup on
         // its own picks rg-web.
         var result = Spbm(@"
            (Get-SpbmEntityConfiguration -VMsOnly | ? Name -eq db-01 | Set-SpbmEntityConfiguration -StoragePolicy Silver).StoragePolicy.Name
            (Get-SpbmEntityConfiguration -Datastore datastore-local | Set-SpbmEntityConfiguration -StoragePolicy Gold).StoragePolicy.Name
            (Get-SpbmEntityConfiguration -StoragePolicy Silver -VMsOnly).Name -join ','
            Fails { Get-SpbmEntityConfiguration -VMsOnly | ? Name -eq db-01 | Set-SpbmEntityConfiguration -StoragePolicy Gold -ReplicationGroup (Get-SpbmReplicationGroup -Name rg-web) -AutoReplicationGroup -ErrorAction Stop }
            (Get-SpbmEntityConfiguration -VMsOnly | ? Name -eq db-01 | Set-SpbmEntityConfiguration -AutoReplicationGroup).ReplicationGroup.Name", "vc-spbm-entity.local");
         Assert.Equal(new[] { "Silver", "Gold", "web-01,db-01", "The ReplicationGroup and AutoReplicationGroup parameters cannot be specified together.", "rg-web" }, result);
      }

      [Fact]
      public void GetSpbmFaultDomainReplicationGroupAndPair_ReadTheArraysGroupsAndTheirPairs()
      {
         // rg-web is the source in fd-site-a and rg-web-target the target in fd-site-b. -VM finds
         // the group of web-01, and -Source yields the pair that runs from a source group to its
         // target.
         var result = Spbm(@"
            (Get-SpbmFaultDomain).Name -join ','
            Get-SpbmReplicationGroup | % { $_.Name + ':' + $_.State + ':' + $_.FaultDomain }
            (Get-SpbmReplicationGroup -VM (Get-SpbmEntityConfiguration -VMsOnly | ? Name -eq web-01).Entity).Name
            Get-SpbmReplicationPair -Source (Get-SpbmReplicationGroup -Name rg-web) | % { $_.Source.Name + '>' + $_.Target.Name }");
         Assert.Equal(new[] { "fd-site-a,fd-site-b", "rg-web:Source:fd-site-a", "rg-web-target:Target:fd-site-b", "rg-web", "rg-web>rg-web-target" }, result);
      }

      [Fact]
      public void SyncSpbmReplicationGroup_TakesAReplicaThatGetSpbmPointInTimeReplicaFinds()
      {
         // Replicas are listed newest first, so snap2 comes before snap1. Syncing the source group
         // fails, and the -RunAsync result reports State Success.
         var result = Spbm(@"
            (Sync-SpbmReplicationGroup -ReplicationGroup rg-web-target -PointInTimeReplicaName snap1).Name
            $null = Sync-SpbmReplicationGroup -ReplicationGroup rg-web-target -PointInTimeReplicaName snap2
            (Get-SpbmPointInTimeReplica -ReplicationGroup rg-web-target).Name -join ','
            Fails { Sync-SpbmReplicationGroup -ReplicationGroup rg-web -PointInTimeReplicaName x -ErrorAction Stop }
            (Sync-SpbmReplicationGroup -ReplicationGroup rg-web-target -PointInTimeReplicaName snap3 -RunAsync).State", "vc-spbm-sync.local");
         Assert.Equal(new[] { "snap1", "snap2,snap1", "Operation Sync not supported on replication group source.", "Success" }, result);
      }

      [Fact]
      public void ReplicationTestFailover_StartsAndStopsOnTheTargetGroup()
      {
         // PrepareFailover is allowed only on the source group. Test failover on the target prints
         // the volume location vvol-web-01@fd-site-b. The target stays InTest until Stop returns
         // it to Target, after which a test failover can start again.
         var result = Spbm(@"
            Fails { Start-SpbmReplicationPrepareFailover -ReplicationGroup rg-web-target -ErrorAction Stop }
            $null = Start-SpbmReplicationPrepareFailover -ReplicationGroup rg-web
            Start-SpbmReplicationTestFailover -ReplicationGroup rg-web-target
            (Get-SpbmReplicationGroup -Name rg-web-target).State
            (Stop-SpbmReplicationTestFailover -ReplicationGroup rg-web-target).State
            Start-SpbmReplicationTestFailover -ReplicationGroup rg-web-target", "vc-spbm-test.local");
         Assert.Equal(new[] { "Operation PrepareFailover not supported on replication group target.", "vvol-web-01@fd-site-b", "InTest", "Target", "vvol-web-01@fd-site-b" }, result);
      }

      [Fact]
      public void ReplicationFailoverAndReverse_SwapTheSourceAndTargetGroups()
      {
         // Failover on the target marks it FailedOver and the source RemoteFailedOver. Reverse
         // swaps the roles, making rg-web the target. A second failover then runs on rg-web, and
         // the printed location gains a further @fault-domain suffix.
         var result = Spbm(@"
            Start-SpbmReplicationFailover -ReplicationGroup rg-web-target -Confirm:$false
            Get-SpbmReplicationGroup | % { $_.Name + ':' + $_.State }
            $null = Start-SpbmReplicationReverse -ReplicationGroup rg-web-target
            Get-SpbmReplicationGroup | % { $_.Name + ':' + $_.State }
            Start-SpbmReplicationFailover -ReplicationGroup rg-web -Confirm:$false
            Get-SpbmReplicationGroup | % { $_.Name + ':' + $_.State }", "vc-spbm-failover.local");
         Assert.Equal(new[]
         {
            "vvol-web-01@fd-site-b", "rg-web:RemoteFailedOver", "rg-web-target:FailedOver", "rg-web:Target", "rg-web-target:Source",
            "vvol-web-01@fd-site-b@fd-site-a", "rg-web:FailedOver", "rg-web-target:RemoteFailedOver"
         }, result);
      }

      [Fact]
      public void ReplicationPromote_EndsATestFailoverAsAFailover()
      {
         // Promote is refused while the group is only in Target state. After a test failover,
         // promote leaves it FailedOver.
         var result = Spbm(@"
            Fails { Start-SpbmReplicationPromote -ReplicationGroup rg-web-target -Confirm:$false -ErrorAction Stop }
            $null = Start-SpbmReplicationTestFailover -ReplicationGroup rg-web-target
            (Start-SpbmReplicationPromote -ReplicationGroup rg-web-target -Confirm:$false).State", "vc-spbm-promote.local");
         // The expected message spans two lines: Fails splits on tabs, not newlines, so the
         // newline stays inside the one string.
         Assert.Equal(new[] { "Error occurred invoking operation PromoteGroup on replication group fd-site-b/rg-web-target.\nError 1: Replication group fd-site-b/rg-web-target is in TARGET state. Operation not supported in this state.", "FailedOver" }, result);
      }

      [Fact]
      public void GetVasaProviderStorageArrayAndVvolContainer_ReadTheRegisteredProvidersAndFindArraysByLunName()
      {
         // -VasaProvider keeps the order of the providers given, site B first. -Lun finds each
         // array through a disk name. A name with no match is an error under -ErrorAction Stop.
         var result = Spbm(@"
            (Get-VasaProvider).Name -join ','
            (Get-VasaStorageArray -VasaProvider vasa-site-b, vasa-site-a).Name -join ','
            (Get-VasaStorageArray -Lun 'Local disk (naa.5000c500a1b2c301)', 'Local disk (naa.5000c500a1b2c601)').Name -join ','
            (Get-VvolStorageContainer -Name vvol-container-a, vvol-container-b).MaxVvolSizeGB -join ','
            Fails { Get-VasaProvider -Name nothing -ErrorAction Stop }");
         Assert.Equal(new[]
         {
            "vasa-site-a,vasa-site-b", "Array Site B,Array Site A", "Array Site A,Array Site B", "61440,30720",
            "VasaProvider \"nothing\" was not found using the specified filter(s)."
         }, result);
      }

      [Fact]
      public void NewRemoveVasaProvider_RegisterWithTheProvidersCredentialsAndUnregister()
      {
         // Registration with the wrong password is refused, and with the right one it reports
         // status online and appends archive to the list. Removing archive and vasa-site-b leaves
         // only vasa-site-a.
         var result = Spbm(@"
            $cred = New-Object pscredential 'archive', (ConvertTo-SecureString 'Archive-Pass3!' -AsPlainText -Force)
            $bad = New-Object pscredential 'archive', (ConvertTo-SecureString 'wrong' -AsPlainText -Force)
            Fails { New-VasaProvider -Name archive -Url https://vasa-c.local:8443/vasa/version.xml -Credential $bad -Force -ErrorAction Stop }
            (New-VasaProvider -Name archive -Url https://vasa-c.local:8443/vasa/version.xml -Credential $cred -Force).Status
            (Get-VasaProvider).Name -join ','
            Remove-VasaProvider -Provider archive, vasa-site-b -Confirm:$false
            (Get-VasaProvider).Name -join ','", "vc-spbm-vasa.local");
         Assert.Equal(new[] { "There was a problem with the Storage Management Service. Could not login to VASA providerhttps://vasa-c.local:8443/vasa/version.xml. Username and password did not match.", "online", "vasa-site-a,vasa-site-b,archive", "vasa-site-a" }, result);
      }

      [Fact]
      public void VAIOFilter_InstallsUpgradesAndUninstallsAFilterOnACluster()
      {
         // A VibUrl that is not a well-formed URL is refused. The first install reports
         // cache-filter 1.0.0 on Cluster-01. Set with the second package reports 1.1.0, and after
         // Remove no filter is left, so Count is 0.
         var result = Spbm(@"
            Fails { New-VAIOFilter -Cluster Cluster-01 -VibUrl 'not a url' -Confirm:$false -ErrorAction Stop }
            $f = New-VAIOFilter -Cluster Cluster-01 -VibUrl https://vendor.local/cache-filter.vib -Confirm:$false
            $f.Name + ':' + $f.Version + ':' + $f.Cluster
            (Set-VAIOFilter -Filter (Get-VAIOFilter -Name cache-filter) -VibUrl https://vendor.local/cache-filter-2.vib -Confirm:$false).Version
            Remove-VAIOFilter -Filter (Get-VAIOFilter) -Confirm:$false
            (Get-VAIOFilter).Count", "vc-spbm-vaio.local");
         Assert.Equal(new[] { "URL 'not a url' is not well formed.", "cache-filter:1.0.0:Cluster-01", "1.1.0", "0" }, result);
      }
   }
}
