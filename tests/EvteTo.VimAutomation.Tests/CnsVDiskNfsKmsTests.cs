/*
 * Exercises the Storage module's cmdlets for NFS users, first-class disks, key management servers,
 * key providers, KMIP client certificates and CNS volumes by running PowerShell scripts and
 * asserting on the text of what they emit. Each test hands a script body to Kms or Cns. Kms puts a
 * connection preamble in front of it, and Cns adds its own helpers to the preamble of VsanTests.
 * Every emitted object becomes one entry of the result array, so assertions index results by the
 * order of the script's statements. Err turns a thrown error into its message, so a failing call
 * still fills a slot.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>NFS users, first-class disks, key servers and providers, and CNS volumes of the Storage module, against the VI stand-in of 'vc-kms.local' (CNS volumes against a served VI server and its vSAN service).</summary>
   public class CnsVDiskNfsKmsTests
   {
      /// <summary>
      /// Joins the preamble and the body into one script, runs it with the Storage module manifest
      /// named, and maps every emitted object to its string, keeping null entries null. The client
      /// is looked up by the Id of $global:DefaultVIServer, and the discarded result of
      /// ConnectViServer keeps the connection object out of the output. Hosts and Datastores fetch
      /// inventory objects by name. Err emits 'no error' after whatever its block writes if nothing
      /// throws; otherwise it emits only the exception message.
      /// </summary>
      private static string[] Kms(string body) => PowerShellHost.Run(@"
         $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
         $null = $vc.ClientManager.ConnectViServer([string[]]'vc-kms.local', 443, 'https', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
         $client = $vc.ClientManager.GetClientByConnectionId($global:DefaultVIServer.Id)
         function Hosts([string[]]$n) { $client.InventoryService.GetVMHost($null, $n, $null, $true, $null, $null, $null, $null, $null) }
         function Datastores([string[]]$n) { $client.StorageService.GetDatastore($null, $n, $null, $false) }
         function Err([scriptblock]$s) { try { & $s; 'no error' } catch { $_.Exception.Message } }
         " + body, "EvteTo.VimAutomation.Storage.Commands.psd1").Select(o => o?.ToString()).ToArray();

      // The preamble of VsanTests: the CNS calls go through the vSAN service, found through the versions file of a served VI server.
      private static string[] Cns(string body) => VsanTests.Vsan(@"
         function Datastores([string[]]$n) { $cl.StorageService.GetDatastore($null, $n, $null, $false) }
         function VM([string]$n) { $cl.InventoryService.GetVM($null, $null, [string[]]$n, $null, $true, $null, $null) }
         function Meta($pv) { New-CnsVolumeMetadata -ContainerCluster (New-CnsContainerCluster -KubernetesClusterId 'k8s-1' -ClusterType Kubernetes -VSphereUser 'administrator@local') -CnsEntityMetadata (New-CnsKubernetesEntityMetadata -EntityType PersistentVolume -EntityName $pv -KubernetesClusterId 'k8s-1') }
         " + body);

      /// <summary>
      /// Creating an NFS user works per host: hosts outside a domain, a name already present on the
      /// host, and a plain string piped in place of a host object are each refused with their own
      /// message.
      /// </summary>
      [Fact]
      public void NewNfsUser_SetsTheUserOfDomainHostsOnly()
      {
         // The third statement repeats the first one's user on esx-01.local, this time without
         // -Force, so it meets the user that the first line created. The last statement pipes a
         // bare host name, which -VMHost does not take from the pipeline.
         var result = Kms(@"
            Hosts 'esx-01.local','esx-02.local' | New-NfsUser -Name 'nfs-new' -Password 'Secret1!' -Force | % { ""$($_.Username)@$($_.VMHost.Name)"" }
            Err { New-NfsUser -VMHost (Hosts 'esx-04.local') -Name 'nfs-new' -Password 'Secret1!' -ErrorAction Stop }
            Err { Hosts 'esx-01.local' | New-NfsUser -Name 'nfs-new' -Password 'Secret1!' -ErrorAction Stop }
            Err { 'esx-01.local' | New-NfsUser -Name 'nfs-new' -Password 'Secret1!' -ErrorAction Stop }");
         // The first statement emits one user per piped host, in piping order, so it fills exactly
         // the first two entries.
         Assert.Equal(new[] { "nfs-new@esx-01.local", "nfs-new@esx-02.local" }, result.Take(2));
         Assert.Contains("not in a domain: esx-04.local", result[2]);
         Assert.Contains("NFSUser nfs-new already exists on esx-01.local", result[3]);
         Assert.Contains("An invalid pipeline input was received for the -VMHost parameter: esx-01.local", result[4]);
      }

      [Fact]
      public void GetNfsUser_FiltersByHostAndName()
      {
         // With -VMHost given both hosts, the listing joins each host's user in host order. -Name
         // without -VMHost finds nfs-b, and result[1] holds only esx-02.local, so no other host
         // reported it.
         var result = Kms(@"
            $h = Hosts 'esx-01.local','esx-02.local'
            $null = New-NfsUser -VMHost $h[0] -Name 'nfs-a' -Password 'Secret1!' -Force
            $null = New-NfsUser -VMHost $h[1] -Name 'nfs-b' -Password 'Secret1!' -Force
            (Get-NfsUser -VMHost $h | % { ""$($_.Username)@$($_.VMHost.Name)"" }) -join ','
            (Get-NfsUser -Name 'nfs-b').VMHost.Name
            Err { Get-NfsUser -Name 'nfs-none' -ErrorAction Stop }");
         Assert.Equal("nfs-a@esx-01.local,nfs-b@esx-02.local", result[0]);
         Assert.Equal("esx-02.local", result[1]);
         Assert.Contains("was not found", result[2]);
      }

      [Fact]
      public void SetRemoveNfsUser_ChangeAndClearTheUserOfEachHost()
      {
         // $u keeps both created users. After Remove-NfsUser on $u[0], listing both hosts shows
         // only esx-02.local's user, and setting a password on the removed user fails.
         var result = Kms(@"
            $u = Hosts 'esx-01.local','esx-02.local' | New-NfsUser -Name 'nfs-set' -Password 'Secret1!' -Force
            ($u | Set-NfsUser -Password 'Secret2!' -Confirm:$false | % { ""$($_.Username)@$($_.VMHost.Name)"" }) -join ','
            $u[0] | Remove-NfsUser -Confirm:$false
            (Get-NfsUser -VMHost (Hosts 'esx-01.local','esx-02.local') | % { ""$($_.Username)@$($_.VMHost.Name)"" }) -join ','
            Err { $u[0] | Set-NfsUser -Password 'Secret3!' -Confirm:$false -ErrorAction Stop }");
         // The Set call emits both updated users, joined into one entry, and the listing after the
         // removal is the second entry.
         Assert.Equal(new[] { "nfs-set@esx-01.local,nfs-set@esx-02.local", "nfs-set@esx-02.local" }, result.Take(2));
         Assert.Contains("NFSUser nfs-set does not exist in esx-01.local", result[2]);
      }

      [Fact]
      public void NewVDisk_CreatesFlatDisksAndRefusesARawOnlyFormat()
      {
         // Without -StorageFormat the new disk reports Thick. The duplicate check for vd-new-1
         // names the file path built from the datastore, the fcd folder and the disk name, as the
         // last assertion shows.
         var result = Kms(@"
            $ds = Datastores 'datastore-shared'
            New-VDisk -Name 'vd-new-1' -CapacityGB 2 -Datastore $ds | % { ""$($_.Name) $($_.StorageFormat) $($_.CapacityGB) $($_.Datastore.Name)"" }
            New-VDisk -Name 'vd-new-2' -CapacityGB 1 -Datastore $ds -StorageFormat Thin | % { ""$($_.Name) $($_.StorageFormat) $($_.CapacityGB) $($_.Datastore.Name)"" }
            Err { New-VDisk -Name 'vd-new-3' -CapacityGB 1 -Datastore $ds -StorageFormat LazyZeroedThick -ErrorAction Stop }
            Err { New-VDisk -Name 'vd-new-1' -CapacityGB 1 -Datastore $ds -ErrorAction Stop }");
         Assert.Equal(new[] { "vd-new-1 Thick 2 datastore-shared", "vd-new-2 Thin 1 datastore-shared" }, result.Take(2));
         Assert.Contains("StorageFormat value is not valid", result[2]);
         Assert.Contains("[datastore-shared] fcd/vd-new-1.vmdk already exists", result[3]);
      }

      [Fact]
      public void GetVDisk_FiltersByNameAndDatastore()
      {
         // -Name takes a wildcard across datastores, and Sort-Object makes the joined list
         // independent of the order the disks come back in. Adding -Datastore narrows the match to
         // the nfs-iso disk alone.
         var result = Kms(@"
            $nfs = Datastores 'nfs-iso'
            $null = New-VDisk -Name 'vd-get-1' -CapacityGB 1 -Datastore (Datastores 'datastore-shared') -StorageFormat Thin
            $null = New-VDisk -Name 'vd-get-2' -CapacityGB 1 -Datastore $nfs -StorageFormat Thin
            (Get-VDisk -Name 'vd-get-*' | % Name | Sort-Object) -join ','
            (Get-VDisk -Datastore $nfs -Name 'vd-get-*').Name
            Err { Get-VDisk -Name 'vd-none' -ErrorAction Stop }");
         Assert.Equal(new[] { "vd-get-1,vd-get-2", "vd-get-2" }, result.Take(2));
         Assert.Contains("was not found", result[2]);
      }

      [Fact]
      public void SetVDisk_RenamesAndExtendsButDoesNotShrink()
      {
         // Rename and growth happen in one call: 2 GB becomes 3 GB under the new name. A later
         // request for 1 GB is below the current 3 GB and is refused. The lookup by the new name
         // also shows that the rename took effect.
         var result = Kms(@"
            $d = New-VDisk -Name 'vd-set' -CapacityGB 2 -Datastore (Datastores 'datastore-shared') -StorageFormat Thin
            $d | Set-VDisk -Name 'vd-set-b' -CapacityGB 3 | % { ""$($_.Name) $($_.CapacityGB)"" }
            Err { Get-VDisk -Name 'vd-set-b' | Set-VDisk -CapacityGB 1 -ErrorAction Stop }");
         Assert.Equal("vd-set-b 3", result[0]);
         Assert.Contains("'1'(Gb) is smaller than the existing size '3'(Gb)", result[1]);
      }

      /// <summary>
      /// A disk copy keeps the name and the format; a copy to datastore-local fails with a
      /// move-or-copy error.
      /// </summary>
      [Fact]
      public void CopyVDisk_CopiesToADatastoreOfTheSameHostsOnly()
      {
         // After the copy, the name vd-copy matches two disks, one per datastore. That is why the
         // failing copy selects the original with -Datastore $shared.
         var result = Kms(@"
            $shared = Datastores 'datastore-shared'
            $null = New-VDisk -Name 'vd-copy' -CapacityGB 1 -Datastore $shared -StorageFormat Thin
            Get-VDisk -Name 'vd-copy' | Copy-VDisk -Datastore (Datastores 'nfs-iso') | % { ""$($_.Name) $($_.StorageFormat) $($_.Datastore.Name)"" }
            (Get-VDisk -Name 'vd-copy' | % { $_.Datastore.Name } | Sort-Object) -join ','
            Err { Get-VDisk -Name 'vd-copy' -Datastore $shared | Copy-VDisk -Datastore (Datastores 'datastore-local') -ErrorAction Stop }");
         // The second entry is the sorted list of datastores that hold a disk called vd-copy.
         Assert.Equal(new[] { "vd-copy Thin nfs-iso", "datastore-shared,nfs-iso" }, result.Take(2));
         Assert.Contains("error occurred while moving or copying", result[2]);
      }

      [Fact]
      public void MoveVDisk_RelocatesTheDisk()
      {
         // The disk starts as EagerZeroedThick on datastore-shared and is moved to nfs-iso with
         // -StorageFormat Thin.
         var result = Kms(@"
            $null = New-VDisk -Name 'vd-move' -CapacityGB 1 -Datastore (Datastores 'datastore-shared') -StorageFormat EagerZeroedThick
            Get-VDisk -Name 'vd-move' | Move-VDisk -Datastore (Datastores 'nfs-iso') -StorageFormat Thin -Confirm:$false | % { ""$($_.Name) $($_.Datastore.Name)"" }
            Get-VDisk -Name 'vd-move' | % { ""$($_.Datastore.Name) $($_.StorageFormat)"" }");
         // The result has exactly two entries, so after the move only one disk named vd-move is
         // left, on nfs-iso, in Thin format.
         Assert.Equal(new[] { "vd-move nfs-iso", "nfs-iso Thin" }, result);
      }

      [Fact]
      public void RemoveVDisk_DeletesEachDisk()
      {
         // $null swallows each New-VDisk result and Remove-VDisk writes nothing, so the count is
         // the only output. @() gives a Count of 0 when nothing matches.
         var result = Kms(@"
            $ds = Datastores 'datastore-shared'
            'vd-rm-1','vd-rm-2' | % { $null = New-VDisk -Name $_ -CapacityGB 1 -Datastore $ds -StorageFormat Thin }
            Get-VDisk -Name 'vd-rm-*' | Remove-VDisk -Confirm:$false
            @(Get-VDisk -Name 'vd-rm-*').Count");
         Assert.Equal(new[] { "0" }, result);
      }

      /// <summary>
      /// Adding a server under a provider name that does not exist yet creates that provider.
      /// </summary>
      [Fact]
      public void AddKeyManagementServer_AddsServersToANewProviderAndRefusesADuplicate()
      {
         // Each server is reported with its provider, name, address and trust flag. A second
         // 'kms-add-a' under the same provider is refused. -Username without -Password is refused
         // before any server is added.
         var result = Kms(@"
            'kms-add-a','kms-add-b' | % { Add-KeyManagementServer -Name $_ -KeyProvider 'kp-add' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $true } | % { ""$($_.KeyProvider) $($_.Name) $($_.Address) $($_.TrustKeyManagementServer)"" }
            Err { Add-KeyManagementServer -Name 'kms-add-a' -KeyProvider 'kp-add' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false -ErrorAction Stop }
            Err { Add-KeyManagementServer -Name 'kms-add-c' -KeyProvider 'kp-add' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false -Username 'kms-user' -ErrorAction Stop }");
         Assert.Equal(new[] { "kp-add kms-add-a localhost True", "kp-add kms-add-b localhost True" }, result.Take(2));
         Assert.Contains("already exists", result[2]);
         Assert.Contains("Username and Password parameters must be specified together", result[3]);
      }

      [Fact]
      public void GetKeyManagementServer_FiltersByNameAddressAndProvider()
      {
         // A server's Id takes the form provider:name, as the first assertion shows. Port comes
         // back as text. The Where-Object filter keeps the address lookup to this test's provider;
         // with no wildcard, -like compares the whole name.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-get-a' -KeyProvider 'kp-get' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $null = Add-KeyManagementServer -Name 'kms-get-b' -KeyProvider 'kp-get' -Address '127.0.0.1' -Port 5697 -TrustKeyManagementServer $false
            (Get-KeyManagementServer -KeyProvider (Get-KeyProvider -Name 'kp-get') | % Id) -join ','
            (Get-KeyManagementServer -Name 'kms-get-b').Port
            (Get-KeyManagementServer -Address '127.0.0.1' | ? KeyProvider -like 'kp-get').Name
            Err { Get-KeyManagementServer -Name 'kms-none' -ErrorAction Stop }");
         Assert.Equal(new[] { "kp-get:kms-get-a,kp-get:kms-get-b", "5697", "kms-get-b" }, result.Take(3));
         Assert.Contains("was not found", result[3]);
      }

      [Fact]
      public void SetKeyManagementServer_ChangesPortAndTrustsTheServer()
      {
         // Both servers of kp-set are set to port 5698 and trusted in one piped call. Turning
         // trust back off is refused. For a server with a proxy, changing only the port keeps the
         // proxy address 'proxy.local' and proxy port 3128.
         var result = Kms(@"
            'kms-set-a','kms-set-b' | % { $null = Add-KeyManagementServer -Name $_ -KeyProvider 'kp-set' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false }
            Get-KeyManagementServer -KeyProvider (Get-KeyProvider -Name 'kp-set') | Set-KeyManagementServer -Port 5698 -TrustKeyManagementServer $true -Confirm:$false | % { ""$($_.Name) $($_.Port) $($_.TrustKeyManagementServer)"" }
            Err { Get-KeyManagementServer -Name 'kms-set-a' | Set-KeyManagementServer -TrustKeyManagementServer $false -Confirm:$false -ErrorAction Stop }
            $null = Add-KeyManagementServer -Name 'kms-set-p' -KeyProvider 'kp-set-p' -Address 'localhost' -Port 5696 -ProxyAddress 'proxy.local' -ProxyPort 3128 -TrustKeyManagementServer $false
            Get-KeyManagementServer -Name 'kms-set-p' | Set-KeyManagementServer -Port 5699 -Confirm:$false | % { ""$($_.Port) $($_.ProxyAddress) $($_.ProxyPort)"" }");
         Assert.Equal(new[] { "kms-set-a 5698 True", "kms-set-b 5698 True" }, result.Take(2));
         Assert.Contains("trust of a key management server is not supported", result[2]);
         Assert.Equal("5699 proxy.local 3128", result[3]);
      }

      [Fact]
      public void RemoveKeyManagementServer_RemovesServersAndTheEmptyProvider()
      {
         // After kms-rm-a is removed, the provider still lists kms-rm-b. Removing that last server
         // also removes kp-rm, so no provider of that name is left.
         var result = Kms(@"
            'kms-rm-a','kms-rm-b' | % { $null = Add-KeyManagementServer -Name $_ -KeyProvider 'kp-rm' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false }
            Get-KeyManagementServer -Name 'kms-rm-a' | Remove-KeyManagementServer -Confirm:$false
            (Get-KeyManagementServer -KeyProvider (Get-KeyProvider -Name 'kp-rm')).Name
            Get-KeyManagementServer -Name 'kms-rm-b' | Remove-KeyManagementServer -Confirm:$false
            @(Get-KeyProvider | ? Name -eq 'kp-rm').Count");
         Assert.Equal(new[] { "kms-rm-b", "0" }, result);
      }

      [Fact]
      public void GetKmsCluster_ListsTheProvidersAndFindsOneByName()
      {
         // 'kms-1' is never added by this script, so the first check relies on a cluster the
         // connected server already lists. -contains yields a single True or False entry.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-cl' -KeyProvider 'kp-cl' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            (Get-KmsCluster | % Name) -contains 'kms-1'
            (Get-KmsCluster -Name 'kp-cl').Name
            Err { Get-KmsCluster -Name 'kp-none' -ErrorAction Stop }");
         Assert.Equal(new[] { "True", "kp-cl" }, result.Take(2));
         Assert.Contains("was not found", result[2]);
      }

      [Fact]
      public void SetKmsCluster_MakesTheClusterTheDefault()
      {
         // Set-KmsCluster takes the cluster by name here. The joined list of default clusters is
         // exactly kp-scl, so no other cluster is left marked as default.
         // -KmsProvidedClientCertificate given alone is refused.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-scl' -KeyProvider 'kp-scl' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            (Set-KmsCluster -KmsCluster 'kp-scl' -UseAsDefaultKeyProvider -Confirm:$false).UseAsDefaultKeyProvider
            (Get-KmsCluster | ? UseAsDefaultKeyProvider | % Name) -join ','
            Err { Get-KmsCluster -Name 'kp-scl' | Set-KmsCluster -KmsProvidedClientCertificate 'b' -Confirm:$false -ErrorAction Stop }");
         Assert.Equal(new[] { "True", "kp-scl" }, result.Take(2));
         Assert.Contains("must be specified together", result[2]);
      }

      [Fact]
      public void GetKeyProvider_FindsProvidersByName()
      {
         // The same server name 'kms-gkp' is accepted under two providers, and each add creates
         // its own provider. The wildcard lookup then finds both providers.
         var result = Kms(@"
            'kp-gkp-a','kp-gkp-b' | % { $null = Add-KeyManagementServer -Name 'kms-gkp' -KeyProvider $_ -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false }
            (Get-KeyProvider -Name 'kp-gkp-*' | % Name | Sort-Object) -join ','
            Err { Get-KeyProvider -Name 'kp-none' -ErrorAction Stop }");
         Assert.Equal("kp-gkp-a,kp-gkp-b", result[0]);
         Assert.Contains("was not found", result[1]);
      }

      [Fact]
      public void SetKeyProvider_UploadsTheClientCertificateAndMarksTheDefault()
      {
         // The self-signed certificate returned by New-KmipClientCertificate is set as the
         // provider's client certificate while the provider is made the system default. The
         // returned provider carries both changes. A -KmsProvidedClientCertificate given alone is
         // refused.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-skp' -KeyProvider 'kp-skp' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $kp = Get-KeyProvider -Name 'kp-skp'
            $cert = New-KmipClientCertificate -KeyProvider $kp -Confirm:$false
            $kp = Set-KeyProvider -KeyProvider $kp -SelfSignedClientCertificate $cert -DefaultForSystem -Confirm:$false
            ""$($kp.DefaultForSystem) $($kp.ClientCertificate -eq $cert)""
            Err { Set-KeyProvider -KeyProvider $kp -KmsProvidedClientCertificate $cert -Confirm:$false -ErrorAction Stop }");
         Assert.Equal("True True", result[0]);
         Assert.Contains("must be specified together", result[1]);
      }

      [Fact]
      public void KeyProvider_ReadsAndRotatesTheKeyOfANativeProviderThroughTheCisServer()
      {
         // The vapi and vcenter assemblies are loaded from the folder of the ViCore interop
         // assembly. A CIS server is registered for 'vc-kms.local' with the same credentials as
         // the VI connection, and AddNative returns the key of the new native provider.
         // Get-KeyProvider must report Type Native and that same KeyId. Setting a new GUID as
         // KeyId must come back on the returned provider.
         var result = Kms(@"
            $out = Split-Path ([EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory].Assembly.Location)
            Add-Type -Path ""$out/evteto.vapi.dll"", ""$out/evteto.vcenter.dll""
            $null = [EvteTo.Cis.Server.CisServer]::Register('vc-kms.local', 'administrator@local', 'Passw0rd!')
            $key = [EvteTo.Vcenter.Server.KeyProviderServer]::AddNative('vc-kms.local', 'kp-native')
            $kp = Get-KeyProvider -Name 'kp-native'
            ""$($kp.Type) $($kp.KeyId -eq $key)""
            (Get-KeyProvider -Type Native).Name
            $id = [guid]::NewGuid()
            (Set-KeyProvider -KeyProvider $kp -KeyId $id -Confirm:$false -WarningAction SilentlyContinue).KeyId -eq $id");
         // Exactly three entries come back, so -Type Native matched only kp-native.
         Assert.Equal(new[] { "Native True", "kp-native", "True" }, result);
      }

      [Fact]
      public void AddEntityDefaultKeyProvider_SetsTheDefaultOfEachCluster()
      {
         // Both clusters come from InventoryService.GetCluster by name. UseAsEntityDefault of the
         // provider ends with one entry per cluster, which is 2.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-ent' -KeyProvider 'kp-ent' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $clusters = $client.InventoryService.GetCluster($null, [string[]]('Cluster-01','Cluster-02'), $null, $true, $null, $null)
            (Add-EntityDefaultKeyProvider -KeyProvider (Get-KeyProvider -Name 'kp-ent') -Entity $clusters).ExtensionData.UseAsEntityDefault.Count");
         Assert.Equal(new[] { "2" }, result);
      }

      [Fact]
      public void RemoveEntityDefaultKeyProvider_ClearsTheDefaultOfEachCluster()
      {
         // After Remove-EntityDefaultKeyProvider, the raw UseAsEntityDefault list and the
         // DefaultForEntity property are both empty. @() turns a missing value into a Count of 0.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-rent' -KeyProvider 'kp-rent' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $clusters = $client.InventoryService.GetCluster($null, [string[]]('Cluster-01','Cluster-02'), $null, $true, $null, $null)
            $null = Add-EntityDefaultKeyProvider -KeyProvider (Get-KeyProvider -Name 'kp-rent') -Entity $clusters
            Remove-EntityDefaultKeyProvider -Entity $clusters -Confirm:$false
            @((Get-KeyProvider -Name 'kp-rent').ExtensionData.UseAsEntityDefault).Count
            @((Get-KeyProvider -Name 'kp-rent').DefaultForEntity).Count");
         Assert.Equal(new[] { "0", "0" }, result);
      }

      [Fact]
      public void NewKmipClientCertificate_MakesASelfSignedCertificateOrARequest()
      {
         // Each result is PEM text. Splitting on character 10 (line feed) and trimming the first
         // line leaves only the header, without any carriage return.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-nkc' -KeyProvider 'kp-nkc' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $kp = Get-KeyProvider -Name 'kp-nkc'
            (New-KmipClientCertificate -KeyProvider $kp -Confirm:$false).Split([char]10)[0].Trim()
            (New-KmipClientCertificate -KeyProvider $kp -CertificateSigningRequest -Confirm:$false).Split([char]10)[0].Trim()");
         Assert.Equal(new[] { "-----BEGIN CERTIFICATE-----", "-----BEGIN CERTIFICATE REQUEST-----" }, result);
      }

      [Fact]
      public void GetKmipClientCertificate_ReadsWhatWasGenerated()
      {
         // The certificate and the signing request are both generated before either is read. Each
         // is read back unchanged, so generating the request did not replace the certificate.
         var result = Kms(@"
            $null = Add-KeyManagementServer -Name 'kms-gkc' -KeyProvider 'kp-gkc' -Address 'localhost' -Port 5696 -TrustKeyManagementServer $false
            $kp = Get-KeyProvider -Name 'kp-gkc'
            $cert = New-KmipClientCertificate -KeyProvider $kp -Confirm:$false
            $csr = New-KmipClientCertificate -KeyProvider $kp -CertificateSigningRequest -Confirm:$false
            (Get-KmipClientCertificate -KeyProvider $kp) -eq $cert
            (Get-KmipClientCertificate -KeyProvider $kp -CertificateSigningRequest) -eq $csr");
         Assert.Equal(new[] { "True", "True" }, result);
      }

      [Fact]
      public void NewCnsContainerCluster_DescribesTheKubernetesCluster()
      {
         // The container cluster object keeps each parameter as given, including -ClusterFlavor.
         var result = Cns(@"
            New-CnsContainerCluster -KubernetesClusterId 'k8s-1' -ClusterType Kubernetes -ClusterFlavor Vanilla -VSphereUser 'administrator@local' | % { ""$($_.KubernetesClusterId) $($_.ClusterType) $($_.ClusterFlavor) $($_.VSphereUser)"" }");
         Assert.Equal(new[] { "k8s-1 Kubernetes Vanilla administrator@local" }, result);
      }

      [Fact]
      public void NewCnsKubernetesEntityReference_NamesTheEntity()
      {
         // The reference keeps entity type, namespace, name and cluster id.
         var result = Cns(@"
            New-CnsKubernetesEntityReference -EntityName 'pod-1' -EntityType Pod -Namespace 'ns1' -KubernetesClusterId 'k8s-1' | % { ""$($_.EntityType) $($_.Namespace)/$($_.EntityName) $($_.KubernetesClusterId)"" }");
         Assert.Equal(new[] { "Pod ns1/pod-1 k8s-1" }, result);
      }

      [Fact]
      public void NewCnsKubernetesEntityMetadata_KeepsLabelsAndReferencesAndRefusesPodLabels()
      {
         // A PersistentVolumeClaim keeps its label table, read by key 'app', and the pods it
         // refers to, in the order given. Labels on a Pod entity are refused, and so is a
         // namespace on a PersistentVolume.
         var result = Cns(@"
            $refs = 'pod-1','pod-2' | % { New-CnsKubernetesEntityReference -EntityName $_ -EntityType Pod -Namespace 'ns1' -KubernetesClusterId 'k8s-1' }
            $md = New-CnsKubernetesEntityMetadata -EntityType PersistentVolumeClaim -EntityName 'pvc-1' -Namespace 'ns1' -KubernetesClusterId 'k8s-1' -Label @{ app = 'web' } -CnsKubernetesEntityReference $refs
            ""$($md.EntityName) $($md.Label['app']) $(($md.ReferredEntity | % EntityName) -join ',')""
            Err { New-CnsKubernetesEntityMetadata -EntityType Pod -EntityName 'pod-1' -Namespace 'ns1' -KubernetesClusterId 'k8s-1' -Label @{ app = 'web' } -ErrorAction Stop }
            Err { New-CnsKubernetesEntityMetadata -EntityType PersistentVolume -EntityName 'pv-1' -Namespace 'ns1' -KubernetesClusterId 'k8s-1' -ErrorAction Stop }");
         Assert.Equal("pvc-1 web pod-1,pod-2", result[0]);
         Assert.Contains("cannot have labels", result[1]);
         Assert.Contains("cannot have a namespace", result[2]);
      }

      [Fact]
      public void NewCnsVolumeMetadata_JoinsClustersAndEntities()
      {
         // The volume metadata keeps both container clusters in order, together with the entity
         // metadata.
         var result = Cns(@"
            $cc = 'k8s-1','k8s-2' | % { New-CnsContainerCluster -KubernetesClusterId $_ -ClusterType Kubernetes -VSphereUser 'administrator@local' }
            $md = New-CnsKubernetesEntityMetadata -EntityType PersistentVolume -EntityName 'pv-1' -KubernetesClusterId 'k8s-1'
            $vm = New-CnsVolumeMetadata -ContainerCluster $cc -CnsEntityMetadata $md
            ""$(($vm.ContainerCluster | % KubernetesClusterId) -join ',') $($vm.CnsEntityMetadata.EntityName)""");
         Assert.Equal(new[] { "k8s-1,k8s-2 pv-1" }, result);
      }

      [Fact]
      public void CnsVolume_NewGetSetRemoveOverFirstClassDisks()
      {
         // The disk vd-cns backs vol-1 as a static block volume. vol-2 is given two datastores and
         // 512 MB and ends up on nfs-iso. Backing a second volume with the same disk is refused.
         // Get-CnsVolume then filters by datastore, by Id and by wildcard name. $v1 is kept before
         // everything is removed, so the final Set on it meets a volume that no longer exists.
         var result = Cns(@"
            $d = New-VDisk -Name 'vd-cns' -CapacityGB 1 -Datastore (Datastores 'datastore-shared') -StorageFormat Thin
            (New-CnsVolume -Name 'vol-1' -VDisk $d -StaticBlock -CnsVolumeMetadata (Meta 'pv-1')).BackingDisk.Name
            New-CnsVolume -Name 'vol-2' -Datastore (Datastores 'datastore-local','nfs-iso') -CapacityMB 512 -DynamicBlock -CnsVolumeMetadata (Meta 'pv-2') | % { ""$($_.Datastore.Name) $($_.CapacityMB)"" }
            Err { New-CnsVolume -Name 'vol-3' -VDisk $d -StaticBlock -CnsVolumeMetadata (Meta 'pv-3') -ErrorAction Stop }
            (Get-CnsVolume -Datastore (Datastores 'nfs-iso')).Name
            (Get-CnsVolume -Id (Get-CnsVolume -Name 'vol-1').Id).Name
            (Get-CnsVolume -Name 'vol-*' | % Name) -join ','
            (Get-CnsVolume | Set-CnsVolume -CnsVolumeMetadata (Meta 'pv-new') -Confirm:$false | % { $_.Metadata.CnsEntityMetadata.EntityName }) -join ','
            $v1 = Get-CnsVolume -Name 'vol-1'
            Get-CnsVolume | Remove-CnsVolume -Confirm:$false
            @(Get-CnsVolume).Count
            Err { Set-CnsVolume $v1 -CnsVolumeMetadata (Meta 'pv-x') -Confirm:$false -ErrorAction Stop }");
         // Take(2) covers the two creations: the failed third volume emits only its error message,
         // which lands at result[2].
         Assert.Equal(new[] { "vd-cns", "nfs-iso 512" }, result.Take(2));
         Assert.Contains("already backs a CNS volume", result[2]);
         // The piped Set without a filter updates vol-1 and vol-2 alone, and both report the new
         // entity name pv-new. The count after removal is 0.
         Assert.Equal(new[] { "vol-2", "vol-1", "vol-1,vol-2", "pv-new,pv-new", "0" }, result.Skip(3).Take(5));
         Assert.Contains("was not found", result[8]);
      }

      [Fact]
      public void CnsVolumeAttachment_AddsAndRemovesTheDiskOfTheVM()
      {
         // Disks lists the backing file names of the VM's devices that lie under an fcd folder.
         // result[0] is already that list, so the attachment calls themselves emit nothing. After
         // vol-a is detached, only vol-b's file is left. vol-b is still attached to web-01, so
         // attaching it to db-01 is refused.
         var result = Cns(@"
            function Disks($n) { ((VM $n).ExtensionData.Config.Hardware.Device | % { $_.Backing.FileName } | ? { $_ -like '*fcd/*' }) -join ',' }
            $vols = 'vol-a','vol-b' | % { New-CnsVolume -Name $_ -Datastore (Datastores 'datastore-shared') -CapacityMB 256 -DynamicBlock -CnsVolumeMetadata (Meta $_) }
            $vols | New-CnsVolumeAttachment -VM (VM 'web-01') -Confirm:$false
            Disks 'web-01'
            Err { New-CnsVolumeAttachment -CnsVolume $vols[0] -VM (VM 'web-01') -Confirm:$false -ErrorAction Stop }
            Remove-CnsVolumeAttachment -CnsVolume $vols[0] -VM (VM 'web-01') -Confirm:$false
            Disks 'web-01'
            Err { Remove-CnsVolumeAttachment -CnsVolume $vols[0] -VM (VM 'db-01') -Confirm:$false -ErrorAction Stop }
            Err { New-CnsVolumeAttachment -CnsVolume $vols[1] -VM (VM 'db-01') -Confirm:$false -ErrorAction Stop }");
         // Each dynamic volume's disk is a file in the fcd folder of datastore-shared, named after
         // the volume.
         Assert.Equal("[datastore-shared] fcd/vol-a.vmdk,[datastore-shared] fcd/vol-b.vmdk", result[0]);
         Assert.Contains("is already attached to the virtual machine web-01", result[1]);
         Assert.Equal("[datastore-shared] fcd/vol-b.vmdk", result[2]);
         Assert.Contains("is not attached to the virtual machine db-01", result[3]);
         Assert.Contains("is already attached to the virtual machine web-01", result[4]);
      }

      // A VI task that fails (a CNS volume attached again) ends with its error when the converter throws it, under Continue too.
      [Fact(Timeout = 60000)]
      public async System.Threading.Tasks.Task FailedTask_EndsWithItsError()
      {
         // Task.Run makes the test asynchronous so that the 60-second Timeout of the Fact can end
         // it if the script hangs. The second attachment's error goes into $failed, not the
         // output, and "$failed" turns it into the single string the assertion reads.
         var result = await System.Threading.Tasks.Task.Run(() => Cns(@"
            $vol = New-CnsVolume -Name 'vol-f' -Datastore (Datastores 'datastore-shared') -CapacityMB 256 -DynamicBlock -CnsVolumeMetadata (Meta 'pv-f')
            $null = New-CnsVolumeAttachment -CnsVolume $vol -VM (VM 'web-01') -Confirm:$false
            New-CnsVolumeAttachment -CnsVolume $vol -VM (VM 'web-01') -Confirm:$false -ErrorAction SilentlyContinue -ErrorVariable failed
            ""$failed"""));
         // Single shows that the creation and the first attachment wrote nothing to the output.
         Assert.Contains("Task not completed successfully", result.Single());
      }

      [Fact]
      public void NewCnsVolume_MakesFileVolumesOfVsanFileShares()
      {
         // vSAN is enabled on Cluster-01, and a file service domain with one primary IP config
         // carries share s1. vol-f is a static file volume over s1. vol-g gets a new share named
         // after the volume: 2048 MB gives a hard quota of 2 GB next to the 1 GB soft quota, with
         // the permission's subnet. Reusing s1 for a second volume is refused.
         var result = Cns(@"
            EnableVsan Cluster-01
            $ip = New-VsanFileServerIpConfig -Gateway 10.0.0.1 -IpAddress 10.0.0.10 -SubnetMask 255.255.255.0 -Fqdn fs10.corp.local -IsPrimary
            $fs = New-VsanFileShare -FileServiceDomain (New-VsanFileServiceDomain -Cluster Cluster-01 -Name fsd -VsanFileServerIpConfig $ip -DnsSuffix corp.local -DnsServerAddress 10.0.0.2) -Name s1
            (New-CnsVolume -Name 'vol-f' -FileShare $fs -StaticFileShare -CnsVolumeMetadata (Meta 'pv-f')).VsanFileShare.Name
            $perm = New-VsanFileShareNetworkPermission -IPSetOrSubnet '10.0.0.0/24' -VsanFileShareAccessPermission ReadWrite
            $null = New-CnsVolume -Name 'vol-g' -Datastore (Datastores 'datastore-shared') -CapacityMB 2048 -SoftQuotaGB 1 -FileShareNetworkPermission $perm -DynamicFileShare -CnsVolumeMetadata (Meta 'pv-g')
            (Get-VsanFileShare -Name 'vol-g' | % { ""$($_.HardQuotaGB) $($_.SoftQuotaGB) $($_.FileShareNetworkPermission.IPSetOrSubnet)"" })
            Err { New-CnsVolume -Name 'vol-h' -FileShare $fs -StaticFileShare -CnsVolumeMetadata (Meta 'pv-h') -ErrorAction Stop }
            (Get-CnsVolume -CnsVolumeType File | % Name) -join ','");
         Assert.Equal(new[] { "s1", "2 1 10.0.0.0/24" }, result.Take(2));
         Assert.Contains("already backs a CNS volume", result[2]);
         // -CnsVolumeType File lists both file volumes, in creation order.
         Assert.Equal("vol-f,vol-g", result[3]);
      }
   }
}
