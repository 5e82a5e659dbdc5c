/*
 * Covers, one rule per test, the settings, certificate, parsing, parameter and lookup helpers that
 * the cmdlets use, by loading their assemblies or modules into a PowerShell script and calling the
 * classes directly. Run executes the script with the named modules and returns the output as
 * strings, with nulls kept. Tests that change shared static state, such as settings and session
 * certificate exceptions, reset or isolate what they touch inside the script.
 */
using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>The rules and error paths that the jobs rest on, grouped by part, through the parts' own classes.</summary>
   public class RuleTests
   {
      private static string[] Run(string script, params string[] modules) => PowerShellHost.Run(script, modules).Select(o => o?.ToString()).ToArray();

      // 025: SettingsManager, read by every connect (certificate action, timeouts).
      [Fact]
      public void Settings_SessionOverUserOverAllUsersOverDefault_EmptyDoesNotOverride()
      {
         // The value resolves in this order: session, then user, then all users, then the default;
         // setting the session value to '' falls back to the user value instead of hiding it. The
         // finally block resets every scope that was touched, so no value set here outlives the
         // test.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10.dll'
            $sm = [EvteTo.VimAutomation.ViCore.Util10.SettingsManager]
            try {
               "[$($sm::PythonPath)]"
               $sm::AllUsersSettings.AddSetting('PythonPath', 'all'); $sm::PythonPath
               $sm::UserSettings.AddSetting('PythonPath', 'user'); $sm::PythonPath
               $sm::PythonPath = 'session'; $sm::PythonPath
               $sm::PythonPath = ''; $sm::PythonPath
            } finally { $sm::SessionSettings, $sm::UserSettings, $sm::AllUsersSettings | % { $_.AddSetting('PythonPath', [string]$null) } }
            """);
         Assert.Equal(new[] { "[]", "all", "user", "session", "user" }, result);
      }

      [Fact]
      public void Settings_WebOperationTimeout_ZeroAndOverflowAreInfinite()
      {
         // The default is 300000 ms, and 0 seconds means infinite (-1). 2147484 s is 2,147,484,000
         // ms, which is over int.MaxValue (2,147,483,647), so that setting also reads back as -1
         // for both the seconds and the milliseconds; 5 s gives 5000 ms.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10.dll'
            $sm = [EvteTo.VimAutomation.ViCore.Util10.SettingsManager]
            try {
               $sm::WebOperationTimeoutMs
               $sm::UserSettings.AddSetting('WebOperationTimeoutSeconds', 0); $sm::WebOperationTimeoutMs
               $sm::WebOperationTimeoutSeconds = 2147484; "$($sm::WebOperationTimeoutSeconds) $($sm::WebOperationTimeoutMs)"
               $sm::WebOperationTimeoutSeconds = 5; $sm::WebOperationTimeoutMs
            } finally { $sm::SessionSettings, $sm::UserSettings | % { $_.AddSetting('WebOperationTimeoutSeconds', [string]$null) } }
            """);
         Assert.Equal(new[] { "300000", "-1", "-1 -1", "5000" }, result);
      }

      // 002: certificate handlers, consulted on every TLS connect.
      private const string Certificate = """
         using namespace System.Security.Cryptography
         using namespace System.Security.Cryptography.X509Certificates
         $cert = [CertificateRequest]::new('CN=srv.local', [RSA]::Create(2048), 'SHA256', [RSASignaturePadding]::Pkcs1).CreateSelfSigned([DateTimeOffset]::Now.AddDays(-1), [DateTimeOffset]::Now.AddDays(1))
         $chain = [X509Chain]::new()
         $uri = [Uri]'https://srv.local:443/sdk'
         $ns = 'EvteTo.VimAutomation.Common.Util10.Certificate'
         function Check($h, $u = $uri, $errors = 'RemoteCertificateChainErrors') { try { $h.ValidateRemoteCertificate($u, $cert, $chain, $errors) } catch { $_.Exception.InnerException.GetType().Name } }
         """;

      [Fact]
      public void ServerCertificateHandler_AcceptsValidIgnoredOrExceptedCertificates_RefusesOthersOnceMediatorIsGone()
      {
         // With the mediator disposed, the Fail handler accepts only when no errors are passed,
         // while Ignore accepts anyway. Once a session exception is added for this host and
         // thumbprint, Fail accepts the certificate despite its chain errors.
         var result = Run($$"""
            {{Certificate}}
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Common.Util10.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Cis.Core.Util10Ps.dll'
            $gone = [EvteTo.VimAutomation.Common.Util10Ps.Certificate.TransientInvalidCertificateMedaitor]::new($null); $gone.Dispose()
            $fail = New-Object "$ns.ServerCertificateValidationHandler" ([Uri]$null), Fail, $gone
            $ignore = New-Object "$ns.ServerCertificateValidationHandler" ([Uri]$null), Ignore, $gone
            "$(Check $fail $uri None) $(Check $fail) $(Check $ignore)"
            [EvteTo.VimAutomation.ViCore.Util10.Certificate.TrustedCertificateStore]::AddSessionCertificateException('srv.local', $cert.Thumbprint)
            Check $fail
            """);
         Assert.Equal(new[] { "True False True", "True" }, result);
      }

      [Fact]
      public void ExpectedHashHandler_MatchesThumbprintInAnyCaseWithColons_AndEveryHandlerRefusesAnotherHost()
      {
         // The colon form splits the thumbprint into captured pairs, drops the empty pieces, joins
         // them with ':' and lowercases the result, so "AB12…" becomes "ab:12:…". A different
         // expected hash is refused, and a handler built for srv.local throws a VimException when
         // asked about another host.
         var result = Run($$"""
            {{Certificate}}
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Common.Util10.dll'
            $colons = (($cert.Thumbprint -split '(..)' -ne '') -join ':').ToLower()
            $hash = New-Object "$ns.ExpectedHashCertificateValidationHandler" $uri, Fail, ([string[]]$colons)
            $other = New-Object "$ns.ExpectedHashCertificateValidationHandler" $uri, Fail, ([string[]]('00' * 20))
            "$(Check $hash) $(Check $other)"
            Check (New-Object "$ns.IgnoreCertificateErrorsHandler" $uri) ([Uri]'https://other.local/sdk')
            """);
         Assert.Equal(new[] { "True False", "VimException" }, result);
      }

      [Fact]
      public void ConvertUtil_ServerEnumTextToEnum()
      {
         // An unknown name such as 'someday' gives default(DayOfWeek), which is Sunday; a null
         // string gives null only in the nullable form. Enum values go back out in upper case.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Common.Util10.dll'
            $c = [EvteTo.VimAutomation.Common.Util10.Util.ConvertUtil]
            $c::StringToEnum[DayOfWeek]('FRIDAY'); $c::StringToEnum[DayOfWeek]('someday')
            $null -eq $c::StringToEnumNullable[DayOfWeek]([NullString]::Value)
            $c::AllUpperToPascal('POWERED_ON'); $c::EnumToString([DayOfWeek]::Monday)
            """);
         Assert.Equal(new[] { "Friday", "Sunday", "True", "PoweredOn", "MONDAY" }, result);
      }

      // 018: parameter handling of cmdlet bases.
      [Fact]
      public void NameFilters_AreCaseInsensitiveWildcards_InvalidPatternsLiteral_UidsEscaped()
      {
         // The test pins these results: a null list matches anything, an empty list matches
         // nothing, a match must cover the whole name and ignores case, and an invalid pattern
         // like '[abc' is compared literally. A uid keeps its '*' literal, so it matches only
         // itself, not vm-1. MatchAny is called by reflection for the null case so that the
         // IEnumerable overload gets the null.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10Ps.dll'
            $u = [EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil]
            $u.GetMethod('MatchAny', [type[]]([Collections.Generic.IEnumerable[string]], [string])).Invoke($null, @($null, 'x'))
            $u::MatchAny([string[]]@(), 'x')
            $u::MatchAny([string[]]('web*', 'db'), 'WEB-01'); $u::MatchAny([string[]]('web*', 'db'), 'db-01')
            $u::MatchAny([string[]]'[abc', '[ABC')
            $dn = '/VIServer=a@h:443/VirtualMachine=vm-*/'
            $u::MatchAny([string[]]$dn, '/VIServer=a@h:443/VirtualMachine=vm-1/'); $u::MatchAny([string[]]$dn, $dn)
            """);
         Assert.Equal(new[] { "True", "False", "True", "False", "True", "False", "True" }, result);
      }

      [Fact]
      public void PasswordValidation_RefusesAWeakPasswordWithoutShowingIt()
      {
         // The refusal message must describe the rule without echoing the password.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10Ps.dll'
            function Set-Pw { param([EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.PasswordValidation(8, $true, $true, $true, $false)][string]$Password) 'accepted' }
            try { Set-Pw -Password 'weakpass' } catch { $_.Exception.Message }
            Set-Pw -Password 'Strong1pass'
            """);
         Assert.StartsWith("Cannot validate argument on parameter 'Password'. Password's value does not match the pattern: contain", result[0]);
         Assert.DoesNotContain("weakpass", result[0]);
         Assert.Equal("accepted", result[1]);
      }

      [Fact]
      public void ObnTransformation_WrapsTextAndNumbers_PassesOthers_FailsForUnregisteredType()
      {
         // Strings and numbers become StringWrapperVIConnection objects holding their text ('srv',
         // '5'), while booleans and null pass through unchanged. A target type with no registered
         // wrapper fails with the message asserted below.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Interop.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10Ps.dll'
            $attr = 'EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ObnArgumentTransformationAttribute'
            $t = New-Object $attr ([type[]][EvteTo.VimAutomation.Sdk.Types.V1.VIConnection])
            ($t.Transform($null, @('srv', 5, $true, $null)) | % { if ($null -eq $_) { 'null' } elseif ($_ -is [bool]) { $_ } else { "$($_.GetType().Name):$($_.String)" } }) -join ','
            $t.Transform($null, 'one').String
            try { (New-Object $attr ([type[]][string])).Transform($null, 'x') } catch { $_.Exception.InnerException.Message }
            """);
         Assert.Equal(new[]
         {
            "StringWrapperVIConnection:srv,StringWrapperVIConnection:5,True,null", "one",
            "Unexpected error occured. The string wrapper for type System.String is not defined"
         }, result);
      }

      [Fact]
      public void UidDispatch_SplitsUidsFromIdsAndGroupsThemByConnection()
      {
         // RemoveUids keeps only the plain ids in Id ('s-9'), and the map groups each uid's id
         // under its connection prefix: s-1 and s-3 share server a. When every id is a uid, Id is
         // left empty.
         var result = Run("""
            $c = [EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc.GetVmcSddc]::new()
            $c.Id = '/VIServer=a@h:443/Sddc=s-1/', 's-9', '/VIServer=b@h:443/Sddc=s-2/', '/VIServer=a@h:443/Sddc=s-3/'
            $h = [EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.UidDispatchHelper]::new($c)
            $h.RemoveUids()
            $c.Id -join ','
            $h.GetConnectionToUidDerivedIdListMap().GetEnumerator() | % { "$($_.Key)=$($_.Value -join '+')" }
            $c.Id = '/VIServer=a@h:443/Sddc=s-1/'; $h.RemoveUids(); $c.Id.Count
            """, "EvteTo.VimAutomation.Vmc.psd1");
         Assert.Equal(new[] { "s-9", "/VIServer=a@h:443/=s-1+s-3", "/VIServer=b@h:443/=s-2", "0" }, result);
      }

      [Fact]
      public void MessageHelper_RoutesEventsBySeverity()
      {
         // The writer records each call as one text, so the single output line shows the channel
         // and order of every event. Critical goes to error, Warning to warning, Information and
         // Advisory to verbose, and Debug to debug. The empty warning after them adds nothing to
         // the record.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Types.dll', '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10Ps.dll'
            Add-Type -ReferencedAssemblies '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Util10Ps.dll', ([psobject].Assembly.Location) -TypeDefinition @'
            using System.Management.Automation;
            public class RuleTestsWriter : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.MessageWriter {
               public string Lines = "";
               public string GetInvocationDetails() { return "Get-Test"; }
               public void WriteDebug(string text) { Lines += "debug " + text + ","; }
               public void WriteError(ErrorRecord r) { Lines += "error " + r.FullyQualifiedErrorId + ","; }
               public void WriteProgress(ProgressRecord r) { }
               public void WriteVerbose(string text) { Lines += "verbose " + text + ","; }
               public void WriteWarning(string text) { Lines += "warning " + text + ","; }
               public void ThrowTerminatingError(ErrorRecord r) { }
            }
            '@
            $log = [RuleTestsWriter]::new()
            $ns = 'EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet'
            $helper = ([type]"$ns.MessageHelper")::new($log, ([type]"$ns.ParameterBackupHelper")::new($null))
            'Critical', 'Warning', 'Information', 'Advisory', 'Debug' | % { $helper.WriteNonTerminatingEventToUi([EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException]::new("Id$_", 'InvalidArgument', $_, $_)) }
            $helper.WriteWarningMessage('')
            $log.Lines
            """);
         Assert.Equal(new[] { "error IdCritical,warning Warning,verbose Information,verbose Advisory,debug Debug," }, result);
      }

      // 014: CoreServiceImpl: lookups by uid.
      [Fact]
      public void CoreService_UidLookupsReportBadFormatAndMissingProvider()
      {
         // A null id array gives null, and empty or null ids are skipped, giving 0. A plain id
         // fails the uid format check, and a well-formed uid with no registered provider gets its
         // own error id. GetObjectById on that uid surfaces an IndexOutOfRangeException instead.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.Sdk.Interop.dll'
            $cs = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
            function Ids($uids) { try { @($cs.GetObjectStreamById([string[]]$uids)).Count } catch { $_.Exception.InnerException.InnerException.ErrorId } }
            $null -eq $cs.GetObjectStreamById($null)
            Ids @('', $null); Ids 'vm-1'; Ids '/VIServer=a@h:443/VirtualMachine=vm-1/'
            try { $cs.GetObjectById('/VIServer=a@h:443/VirtualMachine=vm-1/') } catch { $_.Exception.InnerException.GetType().Name }
            """);
         Assert.Equal(new[]
         {
            "True", "0", "Sdk_CoreServiceImpl_GetProviderForUid_InvalidUidFormat", "Sdk_CoreServiceImpl_GetProviderForUid_NoProviderFound", "IndexOutOfRangeException"
         }, result);
      }

      // 011: managed object ids of the VI, Vds and storage services.
      [Fact]
      public void MoHelper_SplitsIdAtFirstDash_AndRoundTrips()
      {
         // The id splits at the first dash only, so 'VirtualMachine-vm-42' keeps 'vm-42' as the
         // value; an id without a dash has an empty type and converts back unchanged. A null array
         // gives no references.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.VimAutomation.ViCore.Util10.dll'
            $m = [EvteTo.VimAutomation.ViCore.Util10.MoHelper]
            $ref = $m::ConvertToViNetMoRef('VirtualMachine-vm-42'); "$($ref.Type)|$($ref.Value)|$($m::ConvertToStringId($ref))"
            $ref = $m::ConvertToViNetMoRef('vm42'); "[$($ref.Type)]|$($ref.Value)|$($m::ConvertToStringId($ref))"
            $m::ConvertToViNetMoRef([string[]]$null).Count
            """);
         Assert.Equal(new[] { "VirtualMachine|vm-42|VirtualMachine-vm-42", "[]|vm42|vm42", "0" }, result);
      }

      // 032: OS migrations go in batches of the server's maximum.
      [Fact]
      public void MirageOsMigration_SplitsTargetsIntoBatchesOfTheServerMaximum()
      {
         // The seed's batch maximum is set to 1, so the two CVDs go out as two batches, and both
         // must still be returned in order and migrated.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.Mirage.Server.dll'
            $seed = [IO.StreamReader]::new([EvteTo.Mirage.Server.MirageStandIn].Assembly.GetManifestResourceStream('seed.json')).ReadToEnd() | ConvertFrom-Json
            $seed.BatchOperationMaximum = 1
            $file = New-TemporaryFile; $seed | ConvertTo-Json -Depth 9 | Set-Content $file
            $u = [Uri][EvteTo.Mirage.Server.MirageStandIn]::Start(0, 'admin', 'pass', $file.FullName); Remove-Item $file
            $conn = Connect-MirageServer -Server http://127.0.0.1 -Port $u.Port -Username admin -Password pass
            $conn.GetBatchOperationMaximum()
            New-MirageOsMigration -CVD (Get-MirageCvd -Name PC-ALICE, PC-BOB) -BaseLayer (Get-MirageBaseLayer -Name 'Win10 x64 Base') -WorkGroup WG -Force | % Name
            Get-MirageCvd -Name PC-ALICE, PC-BOB | % { "$($_.Name) $($_.State) $($_.BaseLayer.Name)" }
            """, "EvteTo.Mirage.Commands.psd1");
         Assert.Equal(new[] { "1", "PC-ALICE", "PC-BOB", "PC-ALICE Migration Win10 x64 Base", "PC-BOB Migration Win10 x64 Base" }, result);
      }

      // 015: SRM SOAP faults become VimExceptions.
      [Fact]
      public void SrmFaults_RecoveryFaultIsMapped_UnmappedFaultKeepsItsMessage()
      {
         // Before login, the call fails as a VimException with no MethodFault attached. After
         // login, the duplicate-name fault comes back mapped to its own fault type, with the
         // server's message kept. Fault prints the exception type, the fault type in brackets and
         // the message.
         var result = Run($$"""
            Add-Type -Path '{{PowerShellHost.OutDir}}/EvteTo.Srm.Server.dll'
            $client = [EvteTo.VimAutomation.Srm.Views.SrmClient]::new([EvteTo.Srm.Server.SrmServer]::Start(0), $false, $null, $false, $null, 'tests', 60000)
            $si = $client.GetSrmServiceInstance()
            function Fault($script) { try { & $script; 'no fault' } catch { $e = $_.Exception.InnerException; "$($e.GetType().Name) [$(if ($e.MethodFault) { $e.MethodFault.GetType().Name })] $($e.Message)" } }
            Fault { $si.Protection.ListProtectionGroups() }
            $si.LoginLocale('administrator@vsphere.local', 'SrmPass1!', 'en'); $client.InitializeApiVersionForServerCalls()
            $ds = [EvteTo.Vim.ManagedObjectReference]@{ Type = 'Datastore'; Value = 'datastore-21' }
            Fault { $si.Protection.CreateAbrProtectionGroup($si.Protection.GetProtectionGroupRootFolder().MoRef, 'Web', 'copy', @($ds)) }
            """, "EvteTo.VimAutomation.Srm.Commands.psd1");
         Assert.Equal(new[]
         {
            "VimException [] The session is not authenticated.",
            "VimException [SrmFaultDuplicateName] A protection group named 'Web' already exists."
         }, result);
      }
   }
}
