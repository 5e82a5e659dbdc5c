using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

// The modules' core service, connections and stand-ins are one per process: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvteTo.VimAutomation.Tests
{
   /// <summary>Runs script in a fresh runspace with the named modules imported from out/.</summary>
   public static class PowerShellHost
   {
      public static readonly string OutDir = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "out"));

      public static Collection<PSObject> Run(string script, params string[] modules)
      {
         var state = InitialSessionState.CreateDefault2();
         state.ImportPSModule(modules.Select(m => Path.Combine(OutDir, m)).ToArray());
         using var runspace = RunspaceFactory.CreateRunspace(state);
         runspace.Open();
         using var ps = PowerShell.Create(runspace);
         ps.AddScript(script);
         var result = ps.Invoke();
         if (ps.Streams.Error.Count > 0)
         {
            throw new InvalidOperationException(string.Join(Environment.NewLine, ps.Streams.Error.Select(e => e.ToString())));
         }
         return result;
      }
   }
}
