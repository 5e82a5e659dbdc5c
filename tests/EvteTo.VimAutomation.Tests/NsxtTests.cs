/*
 * Drives the Nsxt cmdlets against a server that each script starts for itself. The Nsxt helper
 * wraps a test body in a script that starts the server, connects to it and always disposes it. It
 * runs that script with the Nsxt Commands module imported and returns every output object as a
 * string. Each test then checks those strings, in order.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// Each job of the NSX-T module against the NSX-T stand-in (stubs/evteto.vapi, HTTPS on 127.0.0.1 with a
   /// self-signed certificate, so invalid certificates are ignored), a fresh local or global manager per test.
   /// </summary>
   public class NsxtTests
   {
      /// <summary>
      /// globalManager picks which kind of server Start creates. The body runs after $nsxt and
      /// $server are set, so it can use both.
      /// </summary>
      private static string[] Nsxt(string body, bool globalManager = false)
      {
         // In a $$ raw string only the {{...}} parts interpolate, so PowerShell's own $ signs and
         // single braces pass through unchanged. The boolean becomes ${true} or ${false} in the
         // script.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/evteto.vapi.dll'
            [EvteTo.VimAutomation.ViCore.Util10.SettingsManager]::InvalidCertificateAction = 'Ignore'
            $nsxt = [EvteTo.Cis.Server.NsxtServer]::Start('admin', 'secret', ${{(globalManager ? "true" : "false")}})
            try {
               $server = Connect-NsxtServer -Server 127.0.0.1 -Port $nsxt.Port -User admin -Password secret
            {{body}}
            } finally { $nsxt.Dispose() }
            """;
         // A null output stays null instead of failing on ToString. Run throws if the script wrote
         // any error record, so a failure inside the body fails the test.
         return PowerShellHost.Run(script, "EvteTo.VimAutomation.Cis.Nsxt.Commands.psd1").Select(o => o?.ToString()).ToArray();
      }

      [Fact]
      public void ConnectNsxtServer_BecomesDefaultServer()
      {
         // The count is 1 because the helper made exactly one connection before the body ran.
         var result = Nsxt("""
            "$($server.IsConnected) $($server.User) $($server.Port -eq $nsxt.Port)"
            $global:DefaultNsxtServers.Count
            """);
         Assert.Equal(new[] { "True admin True", "1" }, result);
      }

      [Fact]
      public void ConnectNsxtServer_WrongPasswordRefused()
      {
         // -ErrorAction Stop turns the refusal into an exception, so catch outputs its message.
         // 'connected' would appear only if the bad password were accepted.
         var result = Nsxt("""
            try { Connect-NsxtServer -Server 127.0.0.1 -Port $nsxt.Port -User admin -Password bad -ErrorAction Stop; 'connected' } catch { $_.Exception.Message }
            """);
         Assert.Contains("The credentials were incorrect", Assert.Single(result));
      }

      [Fact]
      public void GetNsxtService_ListsFiltersAndRunsOperation()
      {
         // Help.create.logical_switch.Create() builds an empty input object for the create
         // operation. The first switch created gets id 1, which shows in its path.
         var result = Nsxt("""
            (Get-NsxtService | % Name) -join ','
            $switches = Get-NsxtService -Name *logical_switches
            $switch = $switches.Help.create.logical_switch.Create(); $switch.display_name = 'ls-a'
            $switches.create($switch).path
            ($switches.list().results | % display_name) -join ','
            """);
         Assert.Equal(new[] { "com.evteto.nsx.aaa.user_info,com.evteto.nsx.logical_switches", "/api/v1/logical-switches/1", "ls-a" }, result);
      }

      [Fact]
      public void GetNsxtPolicyService_ListsFiltersAndRunsOperation()
      {
         // patch under the id 'web' creates the segment, so get('web') returns its policy path.
         var result = Nsxt("""
            (Get-NsxtPolicyService -WarningAction SilentlyContinue | % Name) -join ','
            $segments = Get-NsxtPolicyService -Name *segments -WarningAction SilentlyContinue
            $null = $segments.patch('web', @{ display_name = 'Web' })
            $segments.get('web').path
            """);
         Assert.Equal(new[] { "com.evteto.nsx_policy.infra.segments", "/policy/api/v1/infra/segments/web" }, result);
      }

      [Fact]
      public void GetNsxtGlobalManagerService_ListsFiltersAndRunsOperation()
      {
         var result = Nsxt("""
            (Get-NsxtGlobalManagerService -WarningAction SilentlyContinue | % Name) -join ','
            $segments = Get-NsxtGlobalManagerService -Name *segments -WarningAction SilentlyContinue
            $null = $segments.patch('web', @{ display_name = 'Web' })
            ($segments.list().results | % display_name) -join ','
            """, globalManager: true);
         // globalManager: true is needed because the global_infra segments service is the one
         // listed here.
         Assert.Equal(new[] { "com.evteto.nsx_global_policy.global_infra.segments", "Web" }, result);
      }

      [Fact]
      public void DisconnectNsxtServer_EndsSession()
      {
         // After the disconnect, Get-NsxtService must throw. The first output is IsConnected and
         // the second is the caught message.
         var result = Nsxt("""
            Disconnect-NsxtServer -Confirm:$false
            $server.IsConnected
            try { Get-NsxtService -ErrorAction Stop; 'listed' } catch { $_.Exception.Message }
            """);
         Assert.Equal("False", result[0]);
         // StartsWith is used because only the opening of the message is fixed.
         Assert.StartsWith("Not connected to any servers.", result[1]);
      }
   }
}
