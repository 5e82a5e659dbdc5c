/*
 * Exposes an interop MethodInfo as a PowerShell code method bound to one target object. The
 * constructor stores the target and descriptor and builds the signature text once. Invoke goes
 * through the overridable InvokeMethod to the descriptor's Invoke with the stored target, and both
 * OverloadDefinitions and ToString return the cached signature.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Reflection;
using System.Text;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using MethodInfo = EvteTo.VimAutomation.ViCore.Interop.V1.MethodInfo;

namespace EvteTo.VimAutomation.ViCore.Util10Ps 
{
   public class ExtensionMethod : PSMethodInfo 
   {
      protected readonly object _extendedObject;
      protected readonly MethodInfo _methodInfo;
      protected readonly string _definition;

      public ExtensionMethod(object extendedObject, MethodInfo methodInfo) 
      {
         _extendedObject = extendedObject;
         _methodInfo = methodInfo;
         // The signature is built once and never rebuilt, so the descriptor's Name, Output and
         // Input must already be final here.
         _definition = GetDefinition();
         // If the runtime type has a field called name, the descriptor's name is written into it
         // by reflection so the member carries that name; if there is no such field, nothing is
         // set.
         FieldInfo f = this.GetType().GetField("name", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
         if (f != null) 
         {
            f.SetValue(this, _methodInfo.Name);
         }
      }

      public override object Invoke(params object[] arguments) 
      {
         return InvokeMethod(arguments);
      }

      protected virtual object InvokeMethod(params object[] arguments) 
      {
         return _methodInfo.Invoke(_extendedObject, arguments);
      }

      public override Collection<string> OverloadDefinitions 
      {
         get 
         {
            return new Collection<string> { _definition };
         }
      }

      public override PSMemberInfo Copy()
      {
         return new ExtensionMethod(_extendedObject, _methodInfo);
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
         return _definition;
      }

      private string GetDefinition() 
      {
         StringBuilder sb = new StringBuilder();
         if (_methodInfo.Output != null) 
         {
            sb.Append(_methodInfo.Output.Type);
         }
         else 
         {
            sb.Append("void");
         };
         sb.Append(" ");
         sb.Append(_methodInfo.Name);
         sb.Append("(");
         if (_methodInfo.Input != null && _methodInfo.Input.Length > 0) 
         {
            foreach (ElementInfo param in _methodInfo.Input) 
            {
               sb.AppendFormat("{0} {1}, ", param.Type, param.Name);
            }
            // Drops the trailing comma and space left by the last parameter. For example, output
            // string, name Foo and inputs int a, bool b give string Foo(int a, bool b).
            sb.Remove(sb.Length - 2, 2);
         };
         sb.Append(")");

         return sb.ToString();
      }
   }
}
