/*
 * Fetches every API object from the contract, converts all of them to interop objects, and then
 * keeps those whose Name matches any of the given wildcard patterns, ignoring case. A failure
 * while fetching is rethrown as a VimException and ends the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Common.Util10.Action
{
   /// <summary>
   /// Action to filter a collection of view objects by name and return the matching view objects.
   /// </summary>
   /// <typeparam name="TInteropType">View object type</typeparam>
   /// <typeparam name="TApiType">API view object type</typeparam>
   public class GetByNameAction<TInteropType, TApiType> where TInteropType : VIObjectInterop
   {
      public interface IListContract : ICreateInstance<TInteropType, TApiType>, IReportNonTerminatingError
      {
         IEnumerable<TApiType> Get();
         VimException ToCisException(Exception exception);
      }

      private readonly IListContract _contract;

      public GetByNameAction(IListContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException("contract");
      }

      public IEnumerable<TInteropType> GetByName(IList<string> nameList)
      {
         IEnumerable<TInteropType> viewObjects = null;

         var namesAsWildcardPatterns = nameList?.Where(name => name != null)
                                      .Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase))
                                      .ToList();

         IEnumerable<TApiType> apiObjects = null;
         try
         {
            apiObjects = _contract.Get();
         }
         catch (Exception exception)
         {
            throw _contract.ToCisException(exception);
         }

         // If Get returns null, viewObjects stays null, and the method returns null rather than an
         // empty sequence.
         viewObjects = apiObjects?.Select(_contract.CreateInstance).ToList();

         // With a null or empty nameList, every object is returned. A list holding only null
         // entries passes this check but produces no patterns, so every object is filtered out.
         if (viewObjects != null && nameList != null && nameList.Any())
         {
            // The filter is deferred and runs only when the caller enumerates the result. For
            // example, the pattern "vm*" matches "VM01".
            viewObjects = viewObjects.Where(viewObject =>
            namesAsWildcardPatterns.Any(wildcard =>
            wildcard.IsMatch(viewObject.Name)));
         }

         return viewObjects;
      }
   }
}
