/*
 * Declares interfaces that describe a callable member by name, its typed and optional input
 * elements and its output, plus an Invoke entry point.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1 
{
   public interface ElementInfo
   {
      string Type { get; }
      string Name { get; }
      bool Optional { get; }
   }

   public interface MethodInfo
   {
      string Name { get; }
      ElementInfo Output { get; }
      ElementInfo[] Input { get; }
      /// <summary>
      /// Because arguments is a params array, callers may pass them inline or as one prebuilt
      /// array.
      /// </summary>
      object Invoke(object obj, params object[] arguments);
   }
}
