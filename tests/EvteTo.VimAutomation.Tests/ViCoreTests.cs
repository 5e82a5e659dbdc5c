/*
 * Tests connecting to a VI server through ViCoreServiceFactory from a PowerShell script that loads
 * the Sdk and ViCore interop assemblies and then runs one test's body. One test reads the
 * clusters, hosts and datastores of the server that becomes $global:DefaultVIServer. The other
 * expects a wrong password to throw and to leave no default server.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// The VI server connection through ViCoreServiceFactory, against the VI server stand-in behind stubs/EvteTo.Vim.
   /// </summary>
   public class ViCoreTests
   {
      private static string[] ViCore(string body)
      {
         // The $$ raw string interpolates only {{...}}, so single PowerShell braces stay literal.
         // The body is appended after a newline so it starts on its own line.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Interop.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.ViCore.Interop.dll'
            $vc = [EvteTo.VimAutomation.ViCore.Interop.V1.ViCoreServiceFactory]::ViCoreService
            """ + "\n" + body;
         return PowerShellHost.Run(script).Select(o => o.ToString()).ToArray();
      }

      [Fact]
      public void ConnectViServer_ReadsClustersHostsAndDatastoresOfTheDefaultServer()
      {
         // Each query's names are sorted and joined, so every output line is independent of the
         // order the server returns objects in.
         var result = ViCore("""
            $null = $vc.ClientManager.ConnectViServer([string[]]'vc.local', 443, 'https', 'administrator@local', 'Passw0rd!', $null, $null, $null, $null)
            $client = $vc.ClientManager.GetClientByConnectionId($global:DefaultVIServer.Id)
            ($client.InventoryService.GetCluster($null, $null, $null, $true, $null, $null).Name | Sort-Object) -join ','
            ($client.InventoryService.GetVMHost($null, $null, $null, $true, $null, $null, $null, $null, $null).Name | Sort-Object) -join ','
            ($client.StorageService.GetDatastore($null, $null, $null, $false).Name | Sort-Object) -join ','
            """);
         Assert.Equal(new[]
         {
            "Cluster-01,Cluster-02",
            "esx-01.local,esx-02.local,esx-03.local,esx-04.local",
            "datastore-local,datastore-shared,nfs-iso,vvol-site-b"
         }, result);
      }

      [Fact]
      public void ConnectViServer_WrongPasswordRefused()
      {
         // The thrown exception wraps the connection failure, so its InnerException type is
         // checked. The following line confirms the failed attempt did not set a default server.
         var result = ViCore("""
            try { $vc.ClientManager.ConnectViServer([string[]]'vc.local', 443, 'https', 'administrator@local', 'wrong', $null, $null, $null, $null); 'connected' }
            catch { $_.Exception.InnerException.GetType().Name }
            $null -eq $global:DefaultVIServer
            """);
         Assert.Equal(new[] { "ViServerConnectionException", "True" }, result);
      }
   }
}
