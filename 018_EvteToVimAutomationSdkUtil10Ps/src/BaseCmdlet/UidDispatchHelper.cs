/*
 * Separates distinguished-name UIDs from the values of a cmdlet's Id property, which is read and
 * written by reflection. The remaining plain ids can then be bound normally, while the UIDs are
 * grouped per connection. RemoveUids must run first: it fills the UID list and rewrites Id, and
 * GetConnectionToUidDerivedIdListMap and CollectedUidList read that list afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class UidDispatchHelper
   {
      private readonly BaseCmdlet _cmdlet;
      private List<string> _uidFilterList;

      public UidDispatchHelper(BaseCmdlet cmdlet)
      {
         _cmdlet = cmdlet;
      }

      private bool _simplifyIds = true;
      public bool SimplifyIds
      {
         get { return _simplifyIds; }
         set { _simplifyIds = value; }
      }

      /// <summary>
      /// Groups each collected UID under the key DistinguishedName.GetConnectionDn gives it, and
      /// duplicates are kept. It stores DistinguishedName.GetRdnValue of the UID when SimplifyIds
      /// is true, the default, and the full UID otherwise. Calling it before RemoveUids throws,
      /// because the list is still null.
      /// </summary>
      public Dictionary<string, List<string>> GetConnectionToUidDerivedIdListMap()
      {
         var dict = new Dictionary<string, List<string>>();
         foreach (string uid in _uidFilterList)
         {
            string key = DistinguishedName.GetConnectionDn(uid);
            if (!dict.ContainsKey(key))
            {
               dict[key] = new List<string>();
            }
            string id = SimplifyIds ? DistinguishedName.GetRdnValue(uid) : uid;
            dict[key].Add(id);
         }
         return dict;
      }

      public void RemoveUids()
      {
         _uidFilterList = new List<string>();
         List<object> idList;
         if (TryGetIdParameterValue(out idList))
         {
            var newIdList = new List<object>();
            foreach (object id in idList)
            {
               string rawId = id as string;
               // Only strings that DistinguishedName.IsDistinguishedName accepts are moved out;
               // every other value, of any type, is kept in its original order.
               if (rawId != null && DistinguishedName.IsDistinguishedName(rawId))
               {
                  _uidFilterList.Add(rawId);
               }
               else
               {
                  newIdList.Add(id);
               }
            }

            // Id is rewritten only when at least one UID was found. If every id was a UID, a
            // string Id becomes null and an array Id becomes empty.
            if (_uidFilterList.Count > 0)
            {
               SetIdParameterValue(newIdList);
            }
         }
      }

      internal bool TryGetIdParameterValue(out List<object> idParameterValue)
      {
         bool result = false;
         idParameterValue = null;
         var idProperty =  _cmdlet.GetType().GetProperty("Id");
         if (idProperty != null)
         {
            var propertyValue = idProperty.GetValue(_cmdlet, null);
            
            // A string counts as one id, not as a character sequence. A null or non-enumerable
            // value returns false.
            if (propertyValue is string)
            {
               idParameterValue = new List<object>();
               result = true;
               idParameterValue.Add(propertyValue);
            }
            else if (propertyValue is IEnumerable)
            {
               idParameterValue = new List<object>();
               result = true;
               foreach (var id in (IEnumerable)propertyValue)
               {
                  idParameterValue.Add(id);
               }
            }
         }
         return result;
      }

      internal void SetIdParameterValue(List<object> idParameterValue)
      {
         var idProperty = _cmdlet.GetType().GetProperty("Id");
         // Without an Id property, only a null value is accepted; anything else throws
         // UnexpectedErrorException.
         if (idProperty == null && idParameterValue != null)
         {
            throw new UnexpectedErrorException();
         }
         if (idProperty != null)
         {
            if (idParameterValue == null)
            {
               idProperty.SetValue(_cmdlet, null, null);
            }
            else if (idProperty.PropertyType == typeof(string))
            {
               // A string Id takes only the first item, so ["a","b"] sets "a". Any other Id type
               // is treated as an array and rebuilt with its element type.
               idProperty.SetValue(_cmdlet, idParameterValue.Count > 0 ? idParameterValue[0] : null, null);
            }
            else
            {
               Array newIdValue = Array.CreateInstance(idProperty.PropertyType.GetElementType(),
                                                       idParameterValue.Count);
               for (int i = 0; i < idParameterValue.Count; i++)
               {
                  newIdValue.SetValue(idParameterValue[i], i);
               }
               idProperty.SetValue(_cmdlet, newIdValue, null);
            }
         }
      }

      /// <summary>
      /// The list of UIDs accumulated so far
      /// </summary>
      internal IList<string> CollectedUidList
      {
         get
         {
            // Before RemoveUids runs, this returns an empty array; afterwards it returns a
            // read-only view of the live list.
            if (_uidFilterList == null)
            {
               return new string[0];
            }
            return _uidFilterList.AsReadOnly();
         }
      }
   }
}
