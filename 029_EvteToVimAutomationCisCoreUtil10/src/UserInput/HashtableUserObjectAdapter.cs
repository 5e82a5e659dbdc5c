/*
 * Lets the type tagging treat a Hashtable as a user object: the type name is stored under the
 * '@TypeName' key, and properties are plain key lookups. The key holds a single name, so adding a
 * different one overwrites the earlier tag. A missing key reads as null.
 */
using System;
using System.Collections;

namespace EvteTo.VimAutomation.Cis.Core.Util10.UserInput
{
   internal class HashtableUserObjectAdapter : IUserObjectAdapter
   {
      private Hashtable _value;

      public HashtableUserObjectAdapter(Hashtable value)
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
            _value["@TypeName"] = typeName;
         }
      }

      public bool HasTypeName(string typeName)
      {
         return (!String.IsNullOrEmpty(typeName) &&
                 _value.ContainsKey("@TypeName") &&
                 (string)_value["@TypeName"] == typeName);
      }

      public object GetPropertyValue(string propertyName)
      {
         object propertyValue = null;

         if (_value.ContainsKey(propertyName))
         {
            propertyValue = _value[propertyName];
         }

         return propertyValue;
      }
   }
}
