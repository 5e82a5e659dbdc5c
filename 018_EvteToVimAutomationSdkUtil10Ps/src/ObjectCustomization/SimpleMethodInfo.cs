using System.Diagnostics;
using System.Reflection;
using System;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   /// <summary>
   /// Pairs a name and signature with a MethodInvoke that performs the call.
   /// </summary>
   public class SimpleMethodInfo : MethodInfo
   {
      private readonly string _name;
      /// <summary>
      /// May be null; ExtensionMethod shows a null output as void.
      /// </summary>
      private readonly ElementInfo _output;
      private readonly ElementInfo[] _input;
      private readonly MethodInvoke _invoke;

      public string Name
      {
         [DebuggerStepThrough]
         get
         {
            return _name;
         }
      }

      public ElementInfo Output
      {
         [DebuggerStepThrough]
         get
         {
            return _output;
         }
      }

      public ElementInfo[] Input
      {
         [DebuggerStepThrough]
         get
         {
            return _input;
         }
      }

      public SimpleMethodInfo(string name, ElementInfo output, ElementInfo[] input, MethodInvoke methodInvoke)
      {
         _name = name;
         _output = output;
         // The array is stored as given, not copied, so Input returns that same array.
         _input = input;
         _invoke = methodInvoke;
      }

      /// <summary>
      /// Invokes the method based on the provided parameters
      /// </summary>
      /// <param name="obj">reference to the calling object</param>
      /// <param name="arguments">the arguments for the method</param>
      /// <returns>an object which depends on the method signature</returns>
      public Object Invoke(Object obj, params Object[] arguments)
      {
         // obj is passed through unchanged as the target of the supplied MethodInvoke.
         return _invoke.Invoke(obj, arguments);
      }
   }
}
