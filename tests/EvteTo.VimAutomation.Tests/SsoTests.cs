/*
 * Drives SSO sign-in, the SSO admin client and the lookup service client through PowerShell
 * scripts. Each script loads the assemblies from the build output, starts the STS server and then
 * runs one test's body. Run wraps the body in try/finally so the SSO admin, lookup service and STS
 * servers are stopped even when the body throws. It returns every pipeline object as a string,
 * with null outputs kept as null. Each Fact asserts the exact sequence of output lines, so every
 * body statement that writes to the pipeline adds one expected entry, in order.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>SSO sign-in (016 over 026) against the STS stand-in, and the lookup service client (009) against the LS stand-in, and the SSO admin client (030) against its stand-in.</summary>
   public class SsoTests
   {
      /// <summary>
      /// Builds one script in which Add-Type loads four assemblies from OutDir, the STS server is
      /// started with its return value kept in $sts, and Login signs in the fixed administrator
      /// with a plain-text password turned into a SecureString. Doubled braces are literal braces
      /// in the interpolated string, while {body} is spliced in as is and must be valid PowerShell
      /// inside the try block. The finally calls Stop on all three servers, including the admin and
      /// lookup servers that a given body may never have started.
      /// </summary>
      private static string[] Run(string body) => PowerShellHost.Run($@"
         '{PowerShellHost.OutDir}' | % {{ Add-Type -Path ""$_/EvteTo.Sso.Server.dll"", ""$_/EvteTo.VimAutomation.SsoAuthentication.dll"", ""$_/EvteTo.Binding.Ls2.dll"", ""$_/EvteTo.vSphere.SsoAdminClient.dll"" }}
         $sts = [EvteTo.Sso.Server.StsServer]::Start()
         $sso = [EvteTo.VimAutomation.SsoAuthentication.SsoAuthentication]::Instance
         function Login($password) {{ $sso.SsoAuthenticationService.Authenticate($sts, 'administrator@vsphere.local', (ConvertTo-SecureString $password -AsPlainText -Force), $true, $null) }}
         try {{ {body} }} finally {{ [EvteTo.Sso.Server.SsoAdminServer]::Stop(); [EvteTo.Sso.Server.LookupServiceServer]::Stop(); [EvteTo.Sso.Server.StsServer]::Stop() }}").Select(o => o?.ToString()).ToArray();

      [Fact]
      public void SamlTokenProviderGetsTokenForRightPassword()
      {
         // Writes four lines: the token's user name, the local name of the XML root, whether the
         // confirmation certificate carries a private key, and whether asking the provider service
         // for the same server and user returns the very object Login produced. The expected True
         // on that last line requires the same instance, not an equal one.
         var result = Run(@"$provider = Login 'SsoPass1!'; $token = $provider.GetSamlToken()
            $token.Username; $token.XmlToken.LocalName; $token.ConfirmationCertificate.HasPrivateKey
            [object]::ReferenceEquals($provider, $sso.SamlTokenProviderService.GetSamlTokenProvider($sts, 'administrator@vsphere.local'))");
         Assert.Equal(new[] { "administrator@vsphere.local", "Assertion", "True", "True" }, result);
      }

      [Fact]
      public void WrongPasswordIsRefused()
      {
         // The exception that reaches catch wraps the refusal, so the type checked is the
         // InnerException's. The string 'signed in' would appear only if Login returned without
         // throwing.
         var result = Run(@"try { Login 'wrong' | Out-Null; 'signed in' } catch { $_.Exception.InnerException.GetType().Name }");
         Assert.Equal(new[] { "SecurityAccessDeniedException" }, result);
      }

      [Fact]
      public void TokenSignsIn()
      {
         // Signs in a second time with the first token and its certificate, expecting the same
         // user and a new assertion ID. It then retries with a copy of the certificate rebuilt
         // from RawData alone, which has no private key, so the holder-of-key sign-in must fail
         // with the message asserted below.
         var result = Run(@"$token = (Login 'SsoPass1!').GetSamlToken()
            $signedIn = $sso.SsoAuthenticationService.Authenticate($sts, $token.XmlToken, $token.ConfirmationCertificate, $true, $null).GetSamlToken()
            $signedIn.Username; $signedIn.XmlToken.ID -ne $token.XmlToken.ID
            try { $sso.SsoAuthenticationService.Authenticate($sts, $token.XmlToken, [Security.Cryptography.X509Certificates.X509Certificate2]::new($token.ConfirmationCertificate.RawData), $true, $null) } catch { $_.Exception.InnerException.Message }");
         Assert.Equal(new[] { "administrator@vsphere.local", "True", "This authentication provider cannot produce holder-of-key tokens without a private key" }, result);
      }

      [Fact]
      public void SsoAdminClientSignsInWithTokenAndFindsUsersAndGroups()
      {
         // Order matters here. The first FindPersonUsersAsync runs before Login and must fail with
         // the not-authenticated message. The token is then attached as a WS-Security header only
         // for the LoginAsync call, through an OperationContextScope disposed right after. The
         // later searches succeed without that header. Certificate validation is turned off for
         // the admin endpoint. The 'nobody' search is wrapped in @() so an empty result prints 0
         // instead of writing nothing.
         var result = Run(@"$token = (Login 'SsoPass1!').GetSamlToken()
            $admin = [EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortTypeClient]::new('SsoPort', [string][EvteTo.Sso.Server.SsoAdminServer]::Start())
            $admin.ClientCredentials.ServiceCertificate.SslCertificateAuthentication = @{ CertificateValidationMode = 'None' }
            $ref = [EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ManagedObjectReference]@{ type = 'SsoAdminService'; Value = 'ssoAdmin' }
            $search = [EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoAdminPrincipalDiscoveryServiceSearchCriteria]@{ searchString = 'smith'; domain = 'vsphere.local' }
            try { $admin.FindPersonUsersAsync($ref, $search, 100).GetAwaiter().GetResult() } catch { $_.Exception.InnerException.Message }
            $scope = [System.ServiceModel.OperationContextScope]::new($admin.InnerChannel)
            [System.ServiceModel.OperationContext]::Current.OutgoingMessageHeaders.Add([System.ServiceModel.Channels.MessageHeader]::CreateHeader('Security', 'http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd', $token.XmlToken))
            $admin.LoginAsync($ref).Wait(); $scope.Dispose()
            $admin.FindPersonUsersAsync($ref, $search, 100).Result.returnval.id.name
            $search.searchString = 'admin'; $admin.FindGroupsAsync($ref, $search, 100).Result.returnval.id.name
            $search.searchString = 'nobody'; @($admin.FindPersonUsersAsync($ref, $search, 100).Result.returnval).Count
            $admin.FindPersonUserAsync($ref, @{ name = 'jsmith'; domain = 'vsphere.local' }).Result.details | % { $_.firstName, $_.lastName, $_.emailAddress }");
         Assert.Equal(new[] { "The session is not authenticated: call Login first.", "jsmith", "asmith", "Administrators", "BackupAdmins", "0", "John", "Smith", "jsmith@example.com" }, result);
      }

      [Fact]
      public void LookupServiceListsRegistrations()
      {
         // Creates the lookup client from the address LookupServiceServer.Start returns and lists
         // every registration through an empty filter, writing their service IDs. It then checks
         // that the STS endpoint the client reports equals the URL held in $sts.
         var result = Run(@"$client = [EvteTo.Binding.Ls2.LookupServiceClient]::Create([EvteTo.Sso.Server.LookupServiceServer]::Start(), $true, $null)
            $client.ServiceRegistration.List((New-Object EvteTo.Binding.Ls2.Contract.LookupServiceRegistrationFilter)).serviceId
            $client.GetStsEndpoint().url -eq $sts");
         // The five IDs are compared as an ordered array, so the listing order is asserted too.
         Assert.Equal(new[] { "sso-1", "4e6a1f1c-0a5b-4c1e-9d3a-000000000001", "inventory-1", "vapi-1", "True" }, result);
      }
   }
}
