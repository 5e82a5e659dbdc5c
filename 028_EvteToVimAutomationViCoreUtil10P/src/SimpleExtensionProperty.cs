/*
 * Defines a read-only PowerShell code property that holds a value given at construction. Reads go
 * through the overridable GetValue, so a subclass can compute the value instead of returning the
 * stored one.
 */
using System;
using System.Management.Automation;
using System.Reflection;

namespace EvteTo.VimAutomation.ViCore.Util10Ps 
{
   public class SimpleExtensionProperty : PSPropertyInfo 
   {
      protected readonly string _name;
      protected readonly object _extendedObject;
      protected object _value;

      public SimpleExtensionProperty(string name, object value, object extendedObject) 
      {
         _name = name;
         _value = value;
         _extendedObject = extendedObject;
         // As in ExtensionMethod, the given name is written by reflection into a field called name
         // when the runtime type has one.
         FieldInfo f = this.GetType().GetField("name", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
         if (f != null) 
         {
            f.SetValue(this, _name);
         }
      }

      public override bool IsGettable 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return true;
         }
      }

      public override bool IsSettable 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return false;
         }
      }

      public override object Value 
      {
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return GetValue();
         }
         // Assignment always throws InvalidOperationException, which matches IsSettable returning
         // false.
         set 
         {
            throw new InvalidOperationException();
         }
      }

      protected virtual object GetValue() 
      {
         return _value;
      }

      public override PSMemberInfo Copy()
      {
         // The copy takes the value held in _value and the same extended object, not a value
         // produced by GetValue.
         return new SimpleExtensionProperty(_name, _value, _extendedObject);
      }

      public override PSMemberTypes MemberType 
      {
         get 
         {
            return PSMemberTypes.CodeProperty;
         }
      }

      public override string TypeNameOfValue 
      {
         get 
         {
            return typeof(object).FullName;
         }
      }
   }
}
