/*
 * Saves the current -Id parameter list from a UidDispatchHelper on construction and writes that
 * same list back on Dispose, so a using block can change the parameter and have it restored.
 * GetListCopy returns a shallow copy that can be changed without touching the saved list, or null
 * when no value was found.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   //copy and restore the -Id parameter
   internal class IdParameterBackup : IDisposable
   {
      private readonly UidDispatchHelper _uidDispatchHelper;
      private List<object> _originalList;

      public IdParameterBackup(UidDispatchHelper uidDispatchHelper)
      {
         _uidDispatchHelper = uidDispatchHelper;
         _uidDispatchHelper.TryGetIdParameterValue(out _originalList);
      }


      public List<Object> GetListCopy()
      {
         List<object> copiedList = null;
         if (_originalList != null)
         {
             copiedList = new List<object>();
             foreach (var entity in _originalList)
             {
                 copiedList.Add(entity);
             }
         }

         return copiedList;
      }
      public void Dispose()
      {
         _uidDispatchHelper.SetIdParameterValue(_originalList);
      }
   }
}
