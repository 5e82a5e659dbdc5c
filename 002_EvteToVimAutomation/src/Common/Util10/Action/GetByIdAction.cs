/*
 * Looks up view objects one id at a time through the supplied contract and turns each found API
 * object into an interop instance. When the lookup or the conversion for an id fails, the
 * exception becomes a VimException and is reported as non-terminating, so the remaining ids are
 * still processed.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Common.Util10.Action
{
   /// <summary>
   /// Action to Get a collection of view objects by Ids.
   /// </summary>
   /// <typeparam name="TInteropType">View object type</typeparam>
   /// <typeparam name="TApiType">API view object type</typeparam>
   public class GetByIdAction<TInteropType, TApiType>
   {
      public interface IGetByIdContract : ICreateInstance<TInteropType, TApiType>, IReportNonTerminatingError
      {
         TApiType Get(string Id);
         VimException ToCisException(Exception exception);
      }

      private readonly IGetByIdContract _contract;

      public GetByIdAction(IGetByIdContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException("contract");
      }

      public IEnumerable<TInteropType> GetById(IList<string> idList)
      {
         ParameterValidator.ValidateNotNullOrEmpty(idList, "idList");
         var result = new List<TInteropType>();

         foreach (var id in idList)
         {
            try
            {
               var viewObject = _contract.Get(id);
               // A null from Get means nothing was found for that id; it is skipped without
               // reporting an error.
               if (viewObject != null)
               {
                  result.Add(_contract.CreateInstance(viewObject));
               }
            }
            catch (Exception exception)
            {
               _contract.ReportNonTerminatingError(_contract.ToCisException(exception));
            }
         }

         // Results keep the order of idList. Ids that failed or were not found are simply absent,
         // so the list can be shorter than idList or empty.
         return result;
      }
   }
}
