/*
 * Implements the interop MethodInfo descriptor from plain values and a delegate, so a method can
 * be defined without its own class. ExtensionMethod reads Name, Output and Input for its signature
 * and calls Invoke with its stored target.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
   public delegate object MethodInvoke(object obj, params object[] arguments);

   public class SimpleMethodInfo : MethodInfo 
   {
      private readonly string _name;
      /// <summary>
      /// A null output is shown as void in ExtensionMethod's signature text.
      /// </summary>
      private readonly ElementInfo _output;
      private readonly ElementInfo[] _input;
      private readonly MethodInvoke _invoke;

      public string Name 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return _name;
         }
      }

      public ElementInfo Output 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return _output;
         }
      }

      public ElementInfo[] Input 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return _input;
         }
      }


      public SimpleMethodInfo(string name, ElementInfo output, ElementInfo[] input, MethodInvoke methodInvoke) 
      {
         _name = name;
         _output = output;
         _input = input;
         _invoke = methodInvoke;
      }

      public object Invoke(object obj, params object[] arguments) 
      {
         // The delegate gets the target object first and then the caller's argument array.
         return _invoke(obj, arguments);
      }
   }
}
