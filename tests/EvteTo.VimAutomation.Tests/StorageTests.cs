using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The Storage module's import, Get-VsanView and Get-SpbmView, over a VI server connection to the VI stand-in.</summary>
   public class StorageTests
   {
      /// <summary>
      /// The connection result is sent to $null so it doesn't become an output line and shift the
      /// asserted results.
      /// </summary>
      private static string[] Storage(string body) => PowerShellHost.Run(@"
         $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
         $null = $vc.ClientManager.ConnectViServer([string[]]'127.0.0.1', [EvteTo.Vim.VimService]::Serve(0), 'http', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
         " + body, "EvteTo.VimAutomation.Storage.Commands.psd1").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void ImportModule_RegistersTheStorageComponents()
      {
         // Checks that importing the module registered the StorageCoreService component and
         // exported both view commands. The count is 2 only if each name resolves to exactly one
         // command.
         var result = Storage(@"
            [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService.GetComponentService('StorageCoreService') -ne $null
            (Get-Command -Module EvteTo.VimAutomation.Storage.Commands -Name Get-VsanView, Get-SpbmView).Count");
         Assert.Equal(new[] { "True", "2" }, result);
      }

      [Fact]
      public void GetVsanView_ListsTheViewsAndFindsOneById()
      {
         var result = Storage(@"
            (Get-VsanView | % { $_.GetType().Name }) -contains 'VsanVcClusterHealthSystem'
            (Get-VsanView -Id 'VsanVcClusterConfigSystem-vsan-cluster-config-system').GetType().Name");
         Assert.Equal(new[] { "True", "VsanVcClusterConfigSystem" }, result);
      }

      [Fact]
      public void GetSpbmView_ReadsTheServiceContentAndFindsOneById()
      {
         // The ServiceContent views are joined into one string so their order is asserted. An
         // unknown Id with -ErrorAction Stop must throw a message containing 'was not found'.
         var result = Storage(@"
            (Get-SpbmView -ServiceContent | % { $_.GetType().Name }) -join ','
            (Get-SpbmView -Id 'PbmProfileProfileManager-ProfileManager').GetType().Name
            try { Get-SpbmView -Id 'PbmProfileProfileManager-nothing' -ErrorAction Stop } catch { $_.Exception.Message }");
         Assert.Equal("PbmProfileProfileManager,PbmComplianceManager,PbmPlacementSolver,PbmSessionManager,PbmReplicationManager", result[0]);
         Assert.Equal("PbmProfileProfileManager", result[1]);
         Assert.Contains("was not found", result[2]);
      }

      [Fact]
      public void VirtualMachineName_BindsToTheVMOfTheServer()
      {
         var result = Storage(@"(Get-SpbmEntityConfiguration -VM web-01 | % { $_.Entity.Name }) -join ','");
         Assert.Equal(new[] { "web-01" }, result);
      }

      [Fact]
      public void ServerName_SelectsTheConnectedServersOfThatName()
      {
         // Connects a second server named localhost on a new VimService. For each server name, it
         // takes the host part of every matching policy Uid, which is the third '@' field cut at
         // ':'. For a Uid whose third field is localhost:443 this gives localhost, so the output
         // shows which connection served the policies. A name with no connection yields the error
         // message asserted in result[2].
         var result = Storage(@"
            $null = $vc.ClientManager.ConnectViServer([string[]]'localhost', [EvteTo.Vim.VimService]::Serve(0), 'http', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
            foreach ($name in 'localhost', '127.0.0.1') { (Get-SpbmStoragePolicy -Server $name -Name 'Default*' | % { $_.Uid.Split('@')[2].Split(':')[0] } | Sort-Object -Unique) -join ',' }
            try { Get-SpbmStoragePolicy -Server nosuch.local -ErrorAction SilentlyContinue } catch { $_.Exception.Message }");
         Assert.Equal(new[] { "localhost", "127.0.0.1" }, result.Take(2));
         Assert.Equal("Server(s) \"nosuch.local\" specified, but VIServer \"nosuch.local\" not found on it (them)", result[2]);
      }
   }
}
