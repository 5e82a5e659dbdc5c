using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>SSO sign-in (016 over 026) against the STS stand-in, and the lookup service client (009) against the LS stand-in.</summary>
   public class SsoTests
   {
      private static string[] Run(string body) => PowerShellHost.Run($@"
         '{PowerShellHost.OutDir}' | % {{ Add-Type -Path ""$_/EvteTo.Sso.Server.dll"", ""$_/EvteTo.VimAutomation.SsoAuthentication.dll"", ""$_/EvteTo.Binding.Ls2.dll"" }}
         $sts = [EvteTo.Sso.Server.StsServer]::Start()
         $sso = [EvteTo.VimAutomation.SsoAuthentication.SsoAuthentication]::Instance
         function Login($password) {{ $sso.SsoAuthenticationService.Authenticate($sts, 'administrator@vsphere.local', (ConvertTo-SecureString $password -AsPlainText -Force), $true, $null) }}
         try {{ {body} }} finally {{ [EvteTo.Sso.Server.LookupServiceServer]::Stop(); [EvteTo.Sso.Server.StsServer]::Stop() }}").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void SamlTokenProviderGetsTokenForRightPassword()
      {
         var result = Run(@"$provider = Login 'VMware1!'; $token = $provider.GetSamlToken()
            $token.Username; $token.XmlToken.LocalName; $token.ConfirmationCertificate.HasPrivateKey
            [object]::ReferenceEquals($provider, $sso.SamlTokenProviderService.GetSamlTokenProvider($sts, 'administrator@vsphere.local'))");
         Assert.Equal(new[] { "administrator@vsphere.local", "Assertion", "True", "True" }, result);
      }

      [Fact]
      public void WrongPasswordIsRefused()
      {
         var result = Run(@"try { Login 'wrong' | Out-Null; 'signed in' } catch { $_.Exception.InnerException.GetType().Name }");
         Assert.Equal(new[] { "SecurityAccessDeniedException" }, result);
      }

      [Fact]
      public void TokenSignsIn()
      {
         var result = Run(@"$token = (Login 'VMware1!').GetSamlToken()
            $signedIn = $sso.SsoAuthenticationService.Authenticate($sts, $token.XmlToken, $token.ConfirmationCertificate, $true, $null).GetSamlToken()
            $signedIn.Username; $signedIn.XmlToken.ID -ne $token.XmlToken.ID");
         Assert.Equal(new[] { "administrator@vsphere.local", "True" }, result);
      }

      [Fact]
      public void LookupServiceListsRegistrations()
      {
         var result = Run(@"$client = [EvteTo.Binding.Ls2.LookupServiceClient]::Create([EvteTo.Sso.Server.LookupServiceServer]::Start(), $true, $null)
            $client.ServiceRegistration.List((New-Object EvteTo.Binding.Ls2.Contract.LookupServiceRegistrationFilter)).serviceId
            $client.GetStsEndpoint().url -eq $sts");
         Assert.Equal(new[] { "sso-1", "4e6a1f1c-0a5b-4c1e-9d3a-000000000001", "inventory-1", "vapi-1", "True" }, result);
      }
   }
}
