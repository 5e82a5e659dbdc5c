using System.Linq;
using Xunit;

namespace EvteTo.VimAutomation.Tests
{
   public class CoreServiceTests
   {
      [Fact]
      public void CoreServiceStartsAndRegistersAComponentOnImport()
      {
         var result = PowerShellHost.Run($@"
            Add-Type -Path '{PowerShellHost.OutDir}/EvteTo.VimAutomation.Sdk.Interop.dll'
            $cs = [EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory]::CoreService
            $dll = Join-Path ([IO.Path]::GetTempPath()) ""DemoComponent$([guid]::NewGuid().ToString('N')).dll""
            Add-Type -OutputAssembly $dll -ReferencedAssemblies '{PowerShellHost.OutDir}/EvteTo.VimAutomation.Sdk.Interop.dll' -TypeDefinition @'
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
public class DemoService : ComponentServiceInterop {{ public string Name => ""DemoService""; }}
public class DemoComponent : ComponentInterop {{
   public ComponentServiceInterop[] ProvidedServices => new ComponentServiceInterop[] {{ new DemoService() }};
   public void Initialize() {{ }}
   public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> services) {{ }}
   public void Uninitialize() {{ }}
}}
'@
            $cs.OnImportModule('DemoComponent', $dll)
            $cs.GetType().FullName
            $cs.Diagnostics.GetType().Name
            $cs.GetComponentService('DemoService').Name");
         Assert.Equal(new[] { "EvteTo.VimAutomation.Sdk.Impl.V1.CoreServiceImpl", "DiagnosticServiceImpl", "DemoService" },
            result.Select(o => o.ToString()).ToArray());
      }
   }
}
