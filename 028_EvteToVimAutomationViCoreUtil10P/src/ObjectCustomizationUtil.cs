/*
 * Attaches extension properties or methods to an object through PowerShell's adapter. A PSObject
 * argument is extended in place and anything else is wrapped in a new PSObject. Each added member
 * is tied to the unwrapped base object.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
   public class ObjectCustomizationUtil 
   {
      public static PSObject ExtendObject(object obj, Dictionary<string, object> propertyList) 
      {
         object baseObject = obj is PSObject ? ((PSObject)obj).BaseObject : obj;
         PSObject result = obj is PSObject ? (PSObject)obj : new PSObject(obj);

         foreach (string name in propertyList.Keys) 
         {
            result.Properties.Add(new SimpleExtensionProperty(name, propertyList[name], baseObject));
         }

         return result;
      }

      public static PSObject ExtendObject(object obj, IEnumerable<MethodInfo> methodList) 
      {
         // Unlike the property overload, this one needs a VIObjectCoreInterop base object, and any
         // other type makes this cast throw InvalidCastException.
         VIObjectCoreInterop baseObject = obj is PSObject ? (VIObjectCoreInterop)((PSObject)obj).BaseObject : (VIObjectCoreInterop)obj;
         PSObject result = obj is PSObject ? (PSObject)obj : new PSObject(obj);

         foreach (MethodInfo method in methodList) 
         {
            result.Methods.Add(new ExtensionMethod(baseObject, method));
         }

         return result;
      }
   }
}
