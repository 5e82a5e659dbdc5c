using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Text;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   /// <summary>
   /// Simple class which represents a method in the ETS
   /// </summary>
   public class ExtensionMethod : PSMethodInfo
   {
      protected readonly object _extendedObject;
      protected readonly MethodInfo _methodInfo;
      protected readonly string _definition;

      protected Collection<string> _overloadDefinitions;

      /// <summary>
      /// Constructs an extension method definition based on another extended object and MethodInfo
      /// </summary>
      /// <param name="extendedObject">the extended object</param>
      /// <param name="methodInfo">the method info for the method</param>
      public ExtensionMethod(object extendedObject, MethodInfo methodInfo)
      {
         _extendedObject = extendedObject;
         _methodInfo = methodInfo;
         // The signature text is built once here from _methodInfo and never refreshed.
         _definition = GetDefinition();
         // PowerShell never sets the Name property, so it is set through reflection
         var field = GetType().GetField("name", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
         // If no such field is found, the member is left unnamed rather than failing construction.
         if (field != null)
         {
            field.SetValue(this, _methodInfo.Name);
         }
      }

      /// <summary>
      /// Invokes the method defined here which in fact is a call to its defining DLL
      /// </summary>
      /// <param name="arguments">Arguments for the method</param>
      /// <returns></returns>
      public override object Invoke(params object[] arguments)
      {
         return InvokeMethod(arguments);
      }

      protected virtual object InvokeMethod(params object[] arguments)
      {
         // The call always targets the object captured at construction, not whatever object the
         // shell passes in.
         return _methodInfo.Invoke(_extendedObject, arguments);
      }

      /// <summary>
      /// Returns the overload definitions
      /// </summary>
      public override Collection<string> OverloadDefinitions
      {
         get
         {
            // Built on first request and then reused, so it holds the single definition produced
            // at construction.
            if (_overloadDefinitions == null)
            {
               _overloadDefinitions = new Collection<string>{_definition};
            }
            return _overloadDefinitions;
         }
      }

      /// <summary>
      /// Returns a copy of the current object
      /// </summary>
      /// <returns></returns>
      public override PSMemberInfo Copy()
      {
         // The copy shares the same collection instance, so an entry added to one is seen by both;
         // if it was never requested, each builds its own.
         return new ExtensionMethod(_extendedObject, _methodInfo) {_overloadDefinitions = _overloadDefinitions};
      }

      public override PSMemberTypes MemberType
      {
         get
         {
            return PSMemberTypes.CodeMethod;
         }
      }

      public override string TypeNameOfValue
      {
         get
         {
            return typeof(ExtensionMethod).FullName;
         }
      }

      public override string ToString()
      {
         return string.Join("; ", OverloadDefinitions);
      }

      /// <summary>
      /// emulates the C# method signature that we are simulating
      /// </summary>
      /// <returns>the method signature</returns>
      private string GetDefinition()
      {
         var sb = new StringBuilder();
         if (_methodInfo.Output != null)
         {
            sb.Append(_methodInfo.Output.Type);
         }
         else
         {
            // A null Output is rendered as void.
            sb.Append("void");
         }
         sb.Append(" ");
         sb.Append(_methodInfo.Name);
         sb.Append("(");
         if (CommonUtil.HasValue(_methodInfo.Input))
         {
            foreach (var input in _methodInfo.Input)
            {
               sb.AppendFormat("{0} {1}, ", input.Type, input.Name);
            }
            // Drops the trailing ", " the loop leaves, so a method Add with output T and inputs T
            // a and T b reads "T Add(T a, T b)".
            sb.Remove(sb.Length - 2, 2);
         }
         sb.Append(")");
         return sb.ToString();
      }
   }
}
