/*
 * Lets the type tagging treat a PSObject as a user object: type names go into the PSObject's
 * TypeNames list, and properties are read through its property collection. Unlike the Hashtable
 * adapter, adding a name appends to the list, so earlier names stay and HasTypeName matches any of
 * them. A property that does not exist reads as null.
 */
using System;
using System.Management.Automation;

namespace EvteTo.VimAutomation.Cis.Core.Util10.UserInput
{
   internal class PsObjectUserObjectAdapter : IUserObjectAdapter
   {
      private readonly PSObject _value;

      public PsObjectUserObjectAdapter(PSObject value)
      {
         if (value == null)
         {
            throw new ArgumentNullException("value");
         }
         _value = value;
      }

      public void AddTypeName(string typeName)
      {
         if (!String.IsNullOrEmpty(typeName) && !this.HasTypeName(typeName))
         {
            _value.TypeNames.Add(typeName);
         }
      }

      public bool HasTypeName(string typeName)
      {
         return (!String.IsNullOrEmpty(typeName) &&
                  _value.TypeNames.Contains(typeName));
      }

      public object GetPropertyValue(string propertyName)
      {
         object propertyValue = null;
         if (_value.Properties[propertyName] != null)
         {
            propertyValue = _value.Properties[propertyName].Value;
         }
         return propertyValue;
      }
   }
}
