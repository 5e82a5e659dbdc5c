/*
 * Runs the Mirage cmdlets as PowerShell scripts, each against its own newly started HTTP server
 * that has been loaded with the bundled seed data. Mirage starts the server, connects, appends the
 * test body and runs the whole script with the Mirage commands module. The expected names, ids and
 * counts come from that seed, so tests that change CVDs, layers or pending devices see only their
 * own changes. Some tests start a second server from an edited copy of the seed to reach cases the
 * default data does not hold.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// Each job of the Mirage module, run against the Mirage stand-in (stubs/EvteTo.Mirage.Server), freshly seeded per test.
   /// </summary>
   public class MirageTests
   {
      private static string[] Mirage(string body)
      {
         // Start is given port 0 and returns its URI, and the script reads the real port back from
         // $u.Port for every connect.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.Mirage.Server.dll'
            $u = [Uri][EvteTo.Mirage.Server.MirageStandIn]::Start(0, 'admin', 'pass')
            $conn = Connect-MirageServer -Server http://127.0.0.1 -Port $u.Port -Username admin -Password pass
            """ + "\n" + body;
         // Unlike the other helpers, ToString is called without a null check, so each body here
         // writes only non-null values.
         return PowerShellHost.Run(script, "EvteTo.Mirage.Commands.psd1").Select(o => o.ToString()).ToArray();
      }

      [Fact]
      public void ConnectMirageServer_OpensSession()
      {
         // The second body starts another server from the seed with its Version object cut out by
         // the regex, which removes the key, its one-level object and the trailing comma. The temp
         // file is deleted right after Start, and $conn is rebound to the new server, whose
         // Version prints as empty between the brackets.
         Assert.Equal(new[] { "True admin 5.9.0" }, Mirage("\"$($conn.IsConnected) $($conn.User) $($conn.Version)\""));
         // A server whose login info has no version.
         Assert.Equal(new[] { "True []" }, Mirage("""
            $seed = [IO.StreamReader]::new([EvteTo.Mirage.Server.MirageStandIn].Assembly.GetManifestResourceStream('seed.json')).ReadToEnd()
            $file = [IO.Path]::GetTempFileName(); Set-Content $file ($seed -replace '"Version": \{[^}]*\},', '')
            $u = [Uri][EvteTo.Mirage.Server.MirageStandIn]::Start(0, 'admin', 'pass', $file); Remove-Item $file
            $conn = Connect-MirageServer -Server http://127.0.0.1 -Port $u.Port -Username admin -Password pass
            "$($conn.IsConnected) [$($conn.Version)]"
            """));
      }

      [Fact]
      public void ConnectMirageServer_WrongPasswordRefused()
      {
         // -ErrorAction Stop turns the refused login into a terminating error, so only the catch
         // writes output.
         var result = Mirage("""
            try { Connect-MirageServer -Server http://127.0.0.1 -Port $u.Port -Username admin -Password bad -ErrorAction Stop; 'connected' }
            catch { $_.Exception.Message }
            """);
         Assert.Contains("Invalid user name or password", Assert.Single(result));
      }

      [Fact]
      public void DisconnectMirageServer_EndsSession()
      {
         // After the disconnect, the CVD query must fail rather than silently reuse the closed
         // session; 'still connected' would show that it did not.
         var result = Mirage("""
            Disconnect-MirageServer
            $conn.IsConnected
            try { Get-MirageCvd -ErrorAction Stop; 'still connected' } catch { 'refused' }
            """);
         Assert.Equal(new[] { "False", "refused" }, result);
      }

      [Fact]
      public void GetMirageCvd_Filters()
      {
         // The filters combine: the policy and the id are both applied, so only the CVD in that
         // policy with that id remains.
         var result = Mirage("""
            (Get-MirageCvd | % Name) -join ','
            (Get-MirageCvd -State Uploading | % Name) -join ','
            (Get-MirageCvd -Archived $true | % Name) -join ','
            (Get-MirageCvd -CvdCollection (Get-MirageCvdCollection -Name Finance) | % Name) -join ','
            (Get-MirageCvd -Policy (Get-MiragePolicy -Name 'Laptop Policy') -Id cvd-2 | % Name) -join ','
            """);
         Assert.Equal(new[] { "PC-ALICE,PC-BOB,PC-CAROL", "PC-BOB", "PC-CAROL", "PC-ALICE,PC-CAROL", "PC-BOB" }, result);
      }

      [Fact]
      public void GetMirageCvdCollection_ByName()
      {
         var result = Mirage("Get-MirageCvdCollection -Name Laptops | % { \"$($_.Id) $($_.Description)\" }");
         Assert.Equal(new[] { "collection-2 Mobile users" }, result);
      }

      [Fact]
      public void GetMirageAppLayer_ByImageId()
      {
         // The first value counts every app layer; the second query shows that an image id with a
         // version part and one without both match.
         var result = Mirage("(Get-MirageAppLayer).Count; Get-MirageAppLayer -ImageId app-22-3.2, app-20 | % Name");
         Assert.Equal(new[] { "3", "Office", "Developer Tools" }, result);
      }

      [Fact]
      public void GetMirageBaseLayer_ByName()
      {
         Assert.Equal(new[] { "base-11-2.0" }, Mirage("Get-MirageBaseLayer -Name 'Win10*' | % ImageId"));
      }

      [Fact]
      public void GetMiragePolicy_ByImageId()
      {
         Assert.Equal(new[] { "Laptop Policy", "Default CVD Policy" }, Mirage("Get-MiragePolicy -ImageId policy-2-1.1 | % Name; Get-MiragePolicy -ImageId policy-1 | % Name"));
      }

      [Fact]
      public void GetMirageVolume_ByName()
      {
         Assert.Equal(new[] { "volume-2" }, Mirage("Get-MirageVolume -Name Archive | % Id"));
      }

      [Fact]
      public void GetMiragePendingDevice_Filters()
      {
         Assert.Equal(new[] { "PC-NEW-01", "PC-NEW-02" }, Mirage("Get-MiragePendingDevice -Connected $true | % Name; Get-MiragePendingDevice -VendorName HP | % Name"));
      }

      [Fact]
      public void GetMirageAssignment_ByCvdAndStatus()
      {
         // The CVD and status filters narrow to the single completed assignment, whose layer and
         // type are printed together with its id.
         var result = Mirage("Get-MirageAssignment -CVD (Get-MirageCvd -Name PC-ALICE) -Status Completed | % { \"$($_.Id) $($_.LayerName) $($_.Type)\" }");
         Assert.Equal(new[] { "assignment-1 Office AppLayerAssignment" }, result);
      }

      [Fact]
      public void InvokeMirageAssignment_AppliesDownloadedLayer()
      {
         // A download-only layer add leaves AppLayers at 0 until the downloading assignment is
         // invoked; after that the layer is applied and no downloading assignment is left. A
         // provisioning download-only assignment on a new CVD is then refused as one
         // non-terminating error, gathered by -ErrorVariable, and the CVD keeps 0 layers.
         var result = Mirage("""
            $cvd = Get-MirageCvd -Name PC-BOB
            $null = Set-MirageCvdAppLayer -CVD $cvd -AddLayer (Get-MirageAppLayer -Name Browser) -DownloadOnly -Force
            (Get-MirageCvd -Name PC-BOB).AppLayers.Count
            Get-MirageAssignment -CVD $cvd -Status Downloading | Invoke-MirageAssignment -Force | % { $_.AppLayers.Name }
            (Get-MirageAssignment -CVD $cvd -Status Downloading).Count
            $new = New-MirageCvd -Device (Get-MiragePendingDevice -Name PC-NEW-01) -Policy (Get-MiragePolicy -Name 'Default CVD Policy') -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -AppLayer (Get-MirageAppLayer -Name Office) -WorkGroup WG -Provision -DownloadOnly
            $null = Get-MirageAssignment -CVD $new | ? Type -eq DeviceProvisioningAppLayerDownloadOnly | Invoke-MirageAssignment -Force -ErrorVariable refused -ErrorAction SilentlyContinue
            "$($refused.Count) $((Get-MirageCvd -Id $new.Id).AppLayers.Count)"
            """);
         Assert.Equal(new[] { "0", "Browser", "0", "1 0" }, result);
      }

      [Fact]
      public void GetMirageOsMigration_ByStatus()
      {
         var result = Mirage("Get-MirageOsMigration -Status DownloadComplete | % { \"$($_.Cvd.Name) $($_.Status)\" }; (Get-MirageOsMigration -Status Downloading).Count");
         Assert.Equal(new[] { "PC-BOB DownloadComplete", "0" }, result);
      }

      [Fact]
      public void NewMirageOsMigration_MigratesCvd()
      {
         // A single migration with -MachineName renames the CVD and sets its state, base layer and
         // app layers. Two piped CVDs with prefix PC and start index 5 are named PC5 and PC6 in
         // pipeline order, while the listing keeps id order, giving "PC5,BOB2,PC6".
         var result = Mirage("""
            $null = New-MirageOsMigration -CVD (Get-MirageCvd -Name PC-BOB) -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -AppLayer (Get-MirageAppLayer -Name Office) -WorkGroup WG -MachineName BOB2 -Force
            Get-MirageCvd -Id cvd-2 | % { "$($_.Name) $($_.State) $($_.BaseLayer.Name) $($_.AppLayers.Name)" }
            $null = Get-MirageCvd -Name PC-ALICE,PC-CAROL | New-MirageOsMigration -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -MachineNamePrefix PC -MachineNameStartIndex 5 -Force
            (Get-MirageCvd | % Name) -join ','
            """);
         Assert.Equal(new[] { "BOB2 Migration Win10 x64 Base Office", "PC5,BOB2,PC6" }, result);
      }

      [Fact]
      public void InvokeMirageOsMigration_AppliesDownloadOnlyMigration()
      {
         // The download-only migration stays Downloading until Invoke-MirageOsMigration applies
         // it; the final count shows that none is left waiting.
         var result = Mirage("""
            New-MirageOsMigration -CVD (Get-MirageCvd -Name PC-ALICE) -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -DownloadOnly -Force | % Status
            Get-MirageOsMigration -Status Downloading | Invoke-MirageOsMigration | % { "$($_.Name) $($_.State) $($_.BaseLayer.Name)" }
            (Get-MirageOsMigration -Status Downloading).Count
            """);
         Assert.Equal(new[] { "Downloading", "PC-ALICE Migration Win10 x64 Base", "0" }, result);
      }

      [Fact]
      public void NewMirageCvd_CreatesAndProvisions()
      {
         // The two new CVDs take the next ids after the seed's three, and the second is named NB7
         // from prefix NB and index 7; together they use up the pending devices, so the count is
         // 0. A second server gets 120 generated devices (1000..1119): 60 are taken, and the next
         // call gets the remaining 60. ConvertTo-Json needs -Depth 9 because its default depth of
         // 2 would flatten the nested seed objects.
         var result = Mirage("""
            $policy = Get-MiragePolicy -Name 'Default CVD Policy'
            New-MirageCvd -Device (Get-MiragePendingDevice -Name PC-NEW-01) -Policy $policy -Volume (Get-MirageVolume -Name Default) | % { "$($_.Id) $($_.Name)" }
            New-MirageCvd -Device (Get-MiragePendingDevice -Name PC-NEW-02) -Policy $policy -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -Provision -MachineNamePrefix NB -MachineNameStartIndex 7 | % { "$($_.Id) $($_.Name) $($_.BaseLayer.Name)" }
            (Get-MiragePendingDevice).Count
            $seed = [IO.StreamReader]::new([EvteTo.Mirage.Server.MirageStandIn].Assembly.GetManifestResourceStream('seed.json')).ReadToEnd() | ConvertFrom-Json
            $seed.PendingDevices = 1000..1119 | % { @{ Id = $_; Name = "PC-$_" } }
            $seed | ConvertTo-Json -Depth 9 | Set-Content ($f = New-TemporaryFile)
            $u = [Uri][EvteTo.Mirage.Server.MirageStandIn]::Start(0, 'admin', 'pass', $f.FullName)
            $null = Connect-MirageServer -Server http://127.0.0.1 -Port $u.Port -Username admin -Password pass
            (New-MirageCvd -Device (Get-MiragePendingDevice | select -First 60) -Policy $policy -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -Provision).Count
            (New-MirageCvd -Device (Get-MiragePendingDevice) -Policy $policy -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -Provision -DownloadOnly).Count
            """);
         Assert.Equal(new[] { "cvd-4 PC-NEW-01", "cvd-5 NB7 Win10 x64 Base", "0", "60", "60" }, result);
      }

      [Fact]
      public void DismountMirageCvd_ArchivesCvd()
      {
         // Dismounting clears the device id, printed here as empty brackets, and adds the CVD to
         // the archived list.
         var result = Mirage("""
            Dismount-MirageCvd -CVD (Get-MirageCvd -Name PC-BOB) -Force | % { "[$($_.DeviceId)]" }
            (Get-MirageCvd -Archived $true | % Name) -join ','
            """);
         Assert.Equal(new[] { "[]", "PC-BOB,PC-CAROL" }, result);
      }

      [Fact]
      public void SetMirageCvd_PolicyAndNetwork()
      {
         // Disabling the network is reported through the CVD state, not through a separate flag.
         var result = Mirage("""
            Set-MirageCvd -CVD (Get-MirageCvd -Name PC-CAROL) -Policy (Get-MiragePolicy -Name 'Laptop Policy') -Force | % { $_.Policy.Name }
            Set-MirageCvd -CVD (Get-MirageCvd -Name PC-CAROL) -DisableNetwork -Force | % State
            """);
         Assert.Equal(new[] { "Laptop Policy", "Suspended" }, result);
      }

      [Fact]
      public void SetMirageCvdAppLayer_AddsAndRemoves()
      {
         // Adding and removing layers in one call leaves only the added layer.
         var result = Mirage("Set-MirageCvdAppLayer -CVD (Get-MirageCvd -Name PC-ALICE) -AddLayer (Get-MirageAppLayer -Name Browser) -RemoveLayer (Get-MirageAppLayer -Name Office) -Force | % { $_.AppLayers.Name }");
         Assert.Equal(new[] { "Browser" }, result);
      }

      [Fact]
      public void SyncMirageCvd_Synchronizes()
      {
         // The state-changing cmdlets below each return the CVD, and only its new state is
         // checked.
         Assert.Equal(new[] { "Synchronizing" }, Mirage("Sync-MirageCvd -CVD (Get-MirageCvd -Name PC-ALICE) | % State"));
      }

      [Fact]
      public void RemoveMirageCvd_DeletesCvd()
      {
         Assert.Equal(new[] { "PC-ALICE,PC-CAROL" }, Mirage("Remove-MirageCvd -CVD (Get-MirageCvd -Name PC-BOB) -Force; (Get-MirageCvd | % Name) -join ','"));
      }

      [Fact]
      public void ResetMirageCvd_EnforcesLayers()
      {
         Assert.Equal(new[] { "UpdateLayers" }, Mirage("Reset-MirageCvd -CVD (Get-MirageCvd -Name PC-ALICE) -Force | % State"));
      }

      [Fact]
      public void RestartMirageCvd_PendsReboot()
      {
         Assert.Equal(new[] { "PendingReboot" }, Mirage("Restart-MirageCvd -CVD (Get-MirageCvd -Name PC-ALICE) -Force | % State"));
      }
   }
}
