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

      /// <summary>
      /// Runs script in a `dotnet pwsh` process of its own, for a library whose registration would
      /// stay in this process; its output lines are returned.
      /// </summary>
      public static string[] RunInPwsh(string script)
      {
         string file = Path.Combine(Path.GetTempPath(), "evteto-" + Guid.NewGuid().ToString("N") + ".ps1");
         File.WriteAllText(file, "$ErrorActionPreference = 'Stop'; $PSStyle.OutputRendering = 'PlainText'\n" + script);
         try
         {
            var start = new System.Diagnostics.ProcessStartInfo("dotnet", $"pwsh -NoProfile -NonInteractive -File \"{file}\"")
            {
               WorkingDirectory = Path.GetDirectoryName(OutDir),
               RedirectStandardOutput = true,
               RedirectStandardError = true
            };
            start.Environment["TERM"] = "dumb";
            using var process = System.Diagnostics.Process.Start(start);
            var error = process.StandardError.ReadToEndAsync();
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0 || error.Result.Length > 0)
            {
               throw new InvalidOperationException(error.Result + output);
            }
            return output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
         }
         finally
         {
            File.Delete(file);
         }
      }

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
