/*
 * Runs each CIS cmdlet as a PowerShell script against a server registered in-process under a
 * random name, so no two tests share a session or an item. Every test hands a script body to Cis,
 * which puts the assembly load, the registration and the connect in front of it, runs the whole
 * script with the CIS core module, and returns the output as strings in order.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// Each job of the CIS module against the CIS stand-in behind the vAPI runtime stub (stubs/evteto.vapi), a fresh server per test.
   /// </summary>
   public class CisTests
   {
      private static string[] Cis(string body)
      {
         // The $$ raw string interpolates only inside double braces, so single braces stay
         // PowerShell's; the "\n" keeps the body off the connect line, since a raw literal ends
         // without a newline.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/evteto.vapi.dll'
            $name = "cis-$([guid]::NewGuid().ToString('N')).local"
            [EvteTo.Cis.Server.CisServer]::Register($name, 'admin', 'secret') | Out-Null
            $server = Connect-CisServer -Server $name -User admin -Password secret
            """ + "\n" + body;
         // A null output item stays null instead of throwing, and the tests compare or index this
         // array in output order.
         return PowerShellHost.Run(script, "EvteTo.VimAutomation.Cis.Core.Commands.psd1").Select(o => o?.ToString()).ToArray();
      }

      [Fact]
      public void ConnectCisServer_BecomesDefaultServer()
      {
         // The port 443 is never passed to Connect-CisServer, so it is the default that the
         // returned server object reports.
         var result = Cis("""
            "$($server.IsConnected) $($server.User) $($server.Port)"
            $global:DefaultCisServers.Name -eq $name
            """);
         Assert.Equal(new[] { "True admin 443", "True" }, result);
      }

      [Fact]
      public void ConnectCisServer_WrongPasswordRefused()
      {
         // -ErrorAction Stop makes the refusal terminating, so only the catch writes, and
         // Assert.Single confirms that nothing else reached the output.
         var result = Cis("""
            try { Connect-CisServer -Server $name -User admin -Password bad -ErrorAction Stop; 'connected' } catch { $_.Exception.Message }
            """);
         Assert.Contains("the user name or password is incorrect", Assert.Single(result));
      }

      [Fact]
      public void GetCisService_ListsFiltersAndRunsOperations()
      {
         // The service is found by wildcard, and create accepts both the spec from its help and a
         // plain hashtable. The second half adds a component to the server's private list by
         // reflection, then connects again before looking up the new service.
         var result = Cis("""
            (Get-CisService | % Name) -join ','
            $items = Get-CisService -Name *.items
            $items.Help.create.Definition
            $spec = $items.Help.create.spec.Create(); $spec.name = 'one'
            $one = $items.create($spec)
            $two = $items.create(@{ name = 'two'; description = 'second' })
            ($items.list() | % name | Sort-Object) -join ','
            $items.get($two).description
            $null = $items.delete($one)
            ($items.list() | % name) -join ','
            # a service whose parameter is an optional dynamic structure: its example is an empty structure
            $api = [EvteTo.Cis.Server.Api]; $cis = [EvteTo.Cis.Server.CisServer]::Find($name)
            $op = $api::Operation('run', 'Runs.', $api::VoidType, $api::Field('spec', $api::Optional($api::Builtin('DYNAMIC_STRUCTURE')), 'Any structure.'))
            $svc = $api::Service('com.evteto.dyn.things', 'Takes any structure.', [evteto.vapi.metadata.metamodel.StructureInfo[]]@(), $op)
            $cis.GetType().GetField('_components', 'NonPublic,Instance').GetValue($cis).Add($api::Component('com.evteto.dyn', [evteto.vapi.metadata.metamodel.ServiceInfo[]]$svc))
            $null = Connect-CisServer -Server $name -User admin -Password secret
            (Get-CisService -Name com.evteto.dyn.things).Help.run.spec.CreateExample().psobject.TypeNames[-1]
            """);
         Assert.Equal(new[]
         {
            "com.evteto.cis.session,com.evteto.stub.items,com.evteto.stub.tags",
            "string create(com.evteto.stub.items.create_spec spec)", "one,two", "second", "two", "com.evteto.vapi.structure"
         }, result);
      }

      [Fact]
      public void DisconnectCisServer_EndsSession()
      {
         // The second half opens a session through a raw Invoke, joins it by its secret,
         // disconnects, then checks the session still answers get.
         var result = Cis("""
            Disconnect-CisServer -Confirm:$false
            $server.IsConnected
            try { Get-CisService -ErrorAction Stop; 'listed' } catch { $_.Exception.Message }
            # a session another client created, joined by its secret: disconnecting leaves it to its owner
            $cis = [EvteTo.Cis.Server.CisServer]::Find($name)
            $secret = $cis.Invoke('com.evteto.cis.session', 'create', $null, [evteto.vapi.core.ExecutionContext]::new($null, [evteto.vapi.security.UserPassSecurityContext]::new('admin', 'secret'.ToCharArray()))).Output.Value
            Disconnect-CisServer -Server (Connect-CisServer -Server $name -SessionSecret $secret) -Confirm:$false
            $cis.Invoke('com.evteto.cis.session', 'get', $null, [evteto.vapi.core.ExecutionContext]::new($null, [evteto.vapi.security.SessionSecurityContext]::new($secret))).Success
            """);
         // The results are checked by index: the flag, the start of the refusal message and the
         // owner's session still succeeding.
         Assert.Equal("False", result[0]);
         Assert.StartsWith("Not connected to any servers.", result[1]);
         Assert.Equal("True", result[2]);
      }
   }
}
