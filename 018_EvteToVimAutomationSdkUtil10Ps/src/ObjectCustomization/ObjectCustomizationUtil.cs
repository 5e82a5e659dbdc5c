/*
 * Attaches extra properties or methods to an object for PowerShell use, wrapping it in a new
 * PSObject or reusing one passed in, and builds property-only PSObjects from dictionaries.
 * Extensions are bound to the unwrapped base object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization
{
   public class ObjectCustomizationUtil
   {
      public static PSObject ExtendObject(object obj, Dictionary<string, object> propertyList)
      {
         var baseObj = obj as PSObject != null ? ((PSObject)obj).BaseObject : obj;

         // A PSObject passed in is extended in place and returned, so the caller's instance gains
         // the new members.
         var psObj = (obj as PSObject) ?? new PSObject(obj);
         foreach (var propertyName in propertyList.Keys)
         {
            psObj.Properties.Add(
               new SimpleExtensionProperty(propertyName,
               propertyList[propertyName], baseObj));
         }

         return psObj;
      }

      public static PSObject ExtendObject(object obj, IEnumerable<MethodInfo> methodList)
      {
         // The base object must be a VIObjectCoreInterop; any other type makes this cast throw.
         var baseObj = obj as PSObject != null ?
            (VIObjectCoreInterop)((PSObject)obj).BaseObject :
            (VIObjectCoreInterop)obj;

         var psObj = (obj as PSObject) ?? new PSObject(obj);
         foreach (var method in methodList)
         {
            psObj.Methods.Add(new ExtensionMethod(baseObj, method));
         }

         return psObj;
      }

      public static PSObject CreateCustomPSObject(Dictionary<string, object> propertyList, object baseObject = null)
      {
         var result = new PSObject(baseObject ?? new object());

         foreach (var propertyName in propertyList.Keys)
         {
            var propertyValue = propertyList[propertyName];

            // Recursion turns e.g. {"A": {"B": 1}} into a PSObject whose A property is itself a
            // PSObject with B = 1.
            if (propertyValue is Dictionary<string, object>)
               propertyValue = CreateCustomPSObject((Dictionary<string, object>)propertyValue, new object());

            result.Properties.Add(new SimpleExtensionProperty(
               propertyName, propertyValue, new object()));
         }

         return result;
      }
   }
}
