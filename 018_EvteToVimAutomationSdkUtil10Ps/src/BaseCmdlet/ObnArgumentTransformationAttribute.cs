using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   /// <summary>
   /// Represents an argument transformation attribute that defines how
   /// string based objects are transformed.
   /// </summary>
   /// If the cmdlet is receiving input from an object formatted with the to-string 
   /// command, this class will properly convert to the necessary String Wrappers.
   /// It eases the amount of code to place logic in the process block inside
   /// our cmdlets taking full advantage of Power Shell features. So now we can place the exact
   /// same parameter attributes such as position and ValueFromPipeline in all our cmdlets specifying
   /// we do this conversion.

   [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
   public class ObnArgumentTransformationAttribute : ArgumentTransformationAttribute
   {
      /// <summary>
      /// Only the first target type is used when creating wrappers, so at least one must be given
      /// or wrapping a string fails.
      /// </summary>
      public ObnArgumentTransformationAttribute(params Type[] targetType)
      {
         _targetTypeList = targetType;
      }

      private string _contextPrincipalName;
      public string ContextRelationName { get; set; }
      public string ContextPrincipalName
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _contextPrincipalName; }
         [System.Diagnostics.DebuggerStepThrough]
         set { _contextPrincipalName = value; }
      }

      private bool _critical;
      public bool Critical
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _critical; }
         [System.Diagnostics.DebuggerStepThrough]
         set { _critical = value; }
      }

      private bool _contextOptional;
      public bool ContextOptional
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _contextOptional; }
         [System.Diagnostics.DebuggerStepThrough]
         set { _contextOptional = value; }
      }


      private readonly Type[] _targetTypeList;
      public Type[] TargetTypeList
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _targetTypeList; }
      }

      /// <summary>
      /// Example: @("vm1", 5, $null) becomes [wrapper "vm1", wrapper "5", null]. A single input
      /// returns a single result, and null returns null.
      /// </summary>
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         object transformedObject = null;
         if (inputData != null)
         {
            System.Collections.ArrayList inputArray;
            var transformedArray = new System.Collections.ArrayList();
            // A string is not an ICollection, so it stays one item instead of being split.
            if (inputData is System.Collections.ICollection)
            {
               inputArray = new System.Collections.ArrayList((System.Collections.ICollection)inputData);

            }
            else
            {
               inputArray = new System.Collections.ArrayList(new object[] { inputData });
            }

            foreach (object singleInputData in inputArray)
            {
               // Convert the item to string if
               // it is string based object formatted.
               if (singleInputData != null)
               {
                  // The PSObject wrapper is dropped, and the base object is what passes on.
                  object baseObject =
                     singleInputData is PSObject ? ((PSObject)singleInputData).BaseObject : singleInputData;

                  Type inputType = baseObject.GetType();
                   // Numeric and char primitives become text and are then wrapped. Boolean, and
                   // non-primitive types such as decimal or DateTime, pass through unchanged.
                   if (inputType.IsPrimitive && inputType != typeof(System.Boolean))
                  {
                     baseObject = baseObject.ToString();
                  }
                  if (baseObject is string)
                  {
                     transformedArray.Add(CreateStringWrapper((string)baseObject));
                  }
                  else
                  {
                     transformedArray.Add(baseObject);
                  }
               }
               else
               {
                  transformedArray.Add(singleInputData);
               }
            }

            if (inputData is System.Collections.ICollection)
            {
               transformedObject = transformedArray.ToArray(typeof(object));
            }
            else
            {
               transformedObject = transformedArray[0];
            }
         }
         else
         {
            transformedObject = null;
         }

         return transformedObject;
      }

      private StringWrapper CreateStringWrapper(string name)
      {
         Type wrapperType;
         try
         {
            // A missing wrapper mapping is rethrown as a plain Exception that names the type.
            wrapperType = CoreServiceFactory.CoreService.GetWrapperType(_targetTypeList[0]);
         }
         catch (System.Collections.Generic.KeyNotFoundException ex)
         {
            throw new Exception(
               string.Format("Unexpected error occured. The string wrapper for type {0} is not defined",
                             _targetTypeList[0]), ex);
         }
         // The wrapper type needs a public constructor taking one string.
         return (StringWrapper)wrapperType.GetConstructor(new[] { typeof(string) }).Invoke(new object[] { name });
      }

      private StringWrapper CreateErrorWrapper(VimException error)
      {
         // The wrapper has a null name and carries the error in ExtendedInfo.
         StringWrapper wrapper = CreateStringWrapper(null);
         wrapper.ExtendedInfo = error;
         return wrapper;
      }
   }
}
