/*
 * Runs SRM client calls inside PowerShell scripts and checks their output lines in order. Srm
 * builds a script that loads the server assembly, starts a server, builds an SrmClient on the
 * address Start returns and, unless login is false, logs in before the test body.
 * PowerShellHost.Run runs the script with the Srm commands module loaded. Each output object
 * becomes one string, so each output line of the body is one array entry.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>
   /// Each SRM job through the views' SrmClient, against the SRM stand-in (stubs/EvteTo.Srm.Server), freshly seeded per test.
   /// </summary>
   public class SrmTests
   {
      /// <summary>
      /// The login line is added only when login is true and always before body. A test that passes
      /// false therefore starts with a client that has no session.
      /// </summary>
      private static string[] Srm(string body, bool login = true)
      {
         // The "\n" keeps the raw string's last line apart from the login line and the body joined
         // after it.
         var script = $$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.Srm.Server.dll'
            $u = [EvteTo.Srm.Server.SrmServer]::Start(0)
            $client = [EvteTo.VimAutomation.Srm.Views.SrmClient]::new($u, $false, $null, $false, $null, 'tests', 60000)
            $si = $client.GetSrmServiceInstance()
            """ + "\n" + (login ? "$si.LoginLocale('administrator@vsphere.local', 'SrmPass1!', 'en'); $client.InitializeApiVersionForServerCalls()\n" : "") + body;
         return PowerShellHost.Run(script, "EvteTo.VimAutomation.Srm.Commands.psd1").Select(o => o.ToString()).ToArray();
      }

      [Fact]
      public void Login_WrongPasswordRefused()
      {
         // The four outputs are, in order: the fault type of the refused password, whether a
         // session secret exists after the good login, the message of a call made after logout,
         // and the fault message that ProcessException takes out of a FaultException built by
         // hand.
         var result = Srm("""
            try { $si.LoginLocale('administrator@vsphere.local', 'wrong', 'en'); 'logged in' } catch { $_.Exception.InnerException.MethodFault.GetType().Name }
            $si.LoginLocale('administrator@vsphere.local', 'SrmPass1!', 'en')
            [bool]$client.SessionSecret
            $si.LogoutLocale(); try { $si.Protection.ListProtectionGroups(); 'listed' } catch { $_.Exception.InnerException.Message }
            $fault = [EvteTo.VimAutomation.Srm.WsdlTypes.InvalidLocale]@{ faultMessage = @(@{ key = 'locale'; message = 'Locale xx is not supported.' }) }
            $client.ProcessException([System.ServiceModel.FaultException[EvteTo.VimAutomation.Srm.WsdlTypes.InvalidLocale]]::new($fault), 'LoginLocale').MethodFault.FaultMessage.Message
            """, login: false);
         Assert.Equal(new[] { "InvalidLogin", "True", "The session is not authenticated.", "Locale xx is not supported." }, result);
      }

      [Fact]
      public void ListProtectionGroupsAndRecoveryPlans()
      {
         var result = Srm("""
            ($si.Protection.ListProtectionGroups() | % { $_.GetInfo().Name }) -join ','
            $si.Recovery.ListPlans() | % { $i = $_.GetInfo(); "$($i.Name) $($i.State) $($i.ProtectionGroups.Count)" }
            """);
         // The two groups come back in the order Web, Database. The one plan reports 2 protection
         // groups.
         Assert.Equal(new[] { "Web,Database", "Site failover Ready 2" }, result);
      }

      [Fact]
      public void CreateAndRemoveProtectionGroup()
      {
         var result = Srm("""
            $ds = [EvteTo.Vim.ManagedObjectReference]@{ Type = 'Datastore'; Value = 'datastore-21' }
            $task = $si.Protection.CreateAbrProtectionGroup($si.Protection.GetProtectionGroupRootFolder().MoRef, 'Web2', 'copy', @($ds))
            $group = $task.GetNewProtectionGroup()
            "$($task.IsCreateProtectionGroupComplete()) $($group.GetInfo().Name) $($group.ListAssociatedVms().Count)"
            $removal = $si.Protection.RemoveProtectionGroup($group.MoRef)
            "$($removal.IsRemoveProtectionGroupComplete()) $($removal.GetRemoveProtectionGroupResult()[0].State)"
            ($si.Protection.ListProtectionGroups() | % { $_.GetInfo().Name }) -join ','
            """);
         // Web2 is made from a single datastore and reports 2 associated VMs. After its removal,
         // the list is back to the two groups the server starts with.
         Assert.Equal(new[] { "True Web2 2", "True success", "Web,Database" }, result);
      }

      [Fact]
      public void ModuleImportRegistersComponent()
      {
         // No server or client is needed here, because importing the module is enough for the core
         // service to know the component and the snap-in.
         var result = PowerShellHost.Run("""
            $cs = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
            $cs.GetComponentService('SrmService').Name
            [bool]($cs.GetSnapinVersionList() | ? Name -eq 'EvteTo.VimAutomation.Srm.Commands')
            """, "EvteTo.VimAutomation.Srm.Commands.psd1").Select(o => o.ToString()).ToArray();
         Assert.Equal(new[] { "SrmService", "True" }, result);
      }
   }
}
