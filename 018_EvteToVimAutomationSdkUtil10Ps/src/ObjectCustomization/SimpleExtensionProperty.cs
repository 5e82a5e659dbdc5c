using System;
using System.Diagnostics;
using System.Management.Automation;
using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   /// <summary>
   /// A simple PSPropertyInfo extended property which takes as an argument a value and does not need the more 'dynamic' qualities
   /// of the PropertyGetter/PropertySetter delegates logic
   /// </summary>
   public class SimpleExtensionProperty : PSPropertyInfo
   {
      /// <summary>
      /// The name is kept here as well so that Copy can rebuild the property.
      /// </summary>
      protected readonly string _name;
      protected readonly object _extendedObject;
      protected object _value;

      public SimpleExtensionProperty(string name, object value, object extendedObject)
      {
         _name = name;
         _value = value;
         _extendedObject = extendedObject;
         // PowerShell never sets the Name property, so it is set through reflection
         var field = GetType().GetField("name", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
         if (field != null)
         {
            field.SetValue(this, _name);
         }
      }

      /// <summary>
      /// True if the property may be read.
      /// </summary>
      public override bool IsGettable
      {
         [DebuggerStepThrough]
         get
         {
            return true;
         }
      }

      /// <summary>
      /// True if the property may be written.
      /// </summary>
      public override bool IsSettable
      {
         [DebuggerStepThrough]
         get
         {
            return false;
         }
      }

      /// <summary>
      /// The value of the extended property, as returned by GetValue.
      /// The property cannot be set.
      /// </summary>
      public override object Value
      {
         [DebuggerStepThrough]
         get
         {
            return GetValue();
         }

         set
         {
            // The property is read-only, matching IsSettable returning false, so any assignment
            // throws.
            throw new InvalidOperationException();
         }
      }

      /// <summary>
      /// Virtual so that a derived class can compute the value; the base class returns the value
      /// given at construction.
      /// </summary>
      protected virtual object GetValue()
      {
         return _value;
      }

      /// <summary>
      /// Returns a copy of the current object
      /// </summary>
      /// <returns>Copy of the current object, including its value.</returns>
      public override PSMemberInfo Copy()
      {
         // Always creates the base type with the stored value, so a copy returns _value even where
         // GetValue was overridden.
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
            // Reported as object whatever the actual value is.
            return typeof(object).FullName;
         }
      }
   }
}
