/*
 * Wraps a server-side recovery history object and offers four remote reads on it: a result count,
 * a batch of recovery results, the length for a given key, and status lines for a given key. Each
 * method builds a request whose _this is this object's reference and sends it through
 * Client.SrmService. It then turns the reply into plain values or into view objects bound to the
 * same Client. An array reply is copied into a new list, and a null reply gives null rather than
 * an empty list. Any exception is passed with the operation name to Client.ProcessException, and
 * the exception that call returns is the one thrown.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmRecoveryHistory : SrmManagedObject 
    {
        /// <summary>
        /// Hands the reference and client to the base constructor and does no setup of its own;
        /// This and Client, read by every call below, come from that base.
        /// </summary>
        public SrmRecoveryHistory(EvteTo.Vim.ManagedObjectReference reference, SrmClient client)
            : base(reference, client)
        {
        }

        /// <summary>
        /// GetResultCount
        /// </summary>
        public int GetResultCount()
        {
            try
            {
                // Returns the server's integer as is; nothing is cached, so each call is a new
                // round trip.
                return Client.SrmService
                    .GetResultCount(new GetResultCountRequest
                        {
                            GetResultCount = new GetResultCountRequestType
                                {
                                    _this = This
                                }
                        }).GetResultCountResponse.returnval;
            }
            catch (Exception e)
            {
                // The exception returned by ProcessException is thrown in place of e, tagged with
                // the operation name, so callers see whatever that method makes of the failure.
                throw Client.ProcessException(e, "GetResultCount");
            }
        }

        /// <summary>
        /// GetRecoveryResult
        /// </summary>
        public List<SrmRecoveryResult> GetRecoveryResult(int length)
        {
            try
            {
                // length is sent unchanged; there is no range check here, so zero or negative
                // values reach the server as given.
                WsdlTypes.SrmRecoveryResult[] results = Client.SrmService
                    .GetRecoveryResult(new GetRecoveryResultRequest
                        {
                            GetRecoveryResult = new GetRecoveryResultRequestType
                                {
                                    _this = This,
                                    length = length,
                                }
                        }).GetRecoveryResultResponse1;
                // Stays null when the reply is null, so callers must test for null and not only
                // for an empty list.
                List<SrmRecoveryResult> resultsList = null;
                if (results != null)
                {
                    resultsList = new List<SrmRecoveryResult>();
                    // Keeps the server's order: a reply of three items gives a list of three
                    // SrmRecoveryResult wrappers in the same order.
                    foreach (WsdlTypes.SrmRecoveryResult result in results)
                    {
                        // Each wrapper gets this SrmClient, so any calls it makes go through the
                        // same client.
                        resultsList.Add(new SrmRecoveryResult(result, Client));
                    }
                }
                return resultsList;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetRecoveryResult");
            }
        }

        /// <summary>
        /// GetResultLength
        /// </summary>
        public int GetResultLength(int key)
        {
            try
            {
                // Builds the same request as the long overload; the int key is widened by implicit
                // conversion into the same key field, so equal key values produce identical
                // requests.
                return Client.SrmService
                    .GetResultLength(new GetResultLengthRequest
                        {
                            GetResultLength = new GetResultLengthRequestType
                                {
                                    _this = This,
                                    key = key,
                                }
                        }).GetResultLengthResponse.returnval;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetResultLength");
            }
        }

        /// <summary>
        /// GetResultLength
        /// </summary>
        public int GetResultLength(long key)
        {
            try
            {
                return Client.SrmService
                    .GetResultLength(new GetResultLengthRequest
                        {
                            GetResultLength = new GetResultLengthRequestType
                                {
                                    _this = This,
                                    key = key,
                                }
                        }).GetResultLengthResponse.returnval;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetResultLength");
            }
        }

        /// <summary>
        /// RetrieveStatus
        /// </summary>
        public List<string> RetrieveStatus(int key, int offset, int maxLines)
        {
            try
            {
                // key, offset and maxLines are all sent unchanged, with no checks on their ranges
                // here.
                string[] results = Client.SrmService
                    .RetrieveStatus(new RetrieveStatusRequest
                        {
                            RetrieveStatus = new RetrieveStatusRequestType
                                {
                                    _this = This,
                                    key = key,
                                    offset = offset,
                                    maxLines = maxLines
                                }
                        }).RetrieveStatusResponse1;

                // Copies the array into a new list: a null reply gives null and an empty array
                // gives an empty list.
                return results == null ? null : new List<string>(results);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RetrieveStatus");
            }
        }

        /// <summary>
        /// RetrieveStatus
        /// </summary>
        public List<string> RetrieveStatus(long key, int offset, int maxLines)
        {
            try
            {
                // Same request as the int overload; only the declared type of key differs.
                string[] results = Client.SrmService
                    .RetrieveStatus(new RetrieveStatusRequest
                        {
                            RetrieveStatus = new RetrieveStatusRequestType
                                {
                                    _this = This,
                                    key = key,
                                    offset = offset,
                                    maxLines = maxLines
                                }
                        }).RetrieveStatusResponse1;
                return results == null ? null : new List<string>(results);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RetrieveStatus");
            }
        }
    }
}
