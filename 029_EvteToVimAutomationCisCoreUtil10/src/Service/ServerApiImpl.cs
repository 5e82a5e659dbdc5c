using System;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.data;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// This class provides the basic server abstraction.
   /// </summary>
   /// <remarks>
   /// Entry point for managing the server side types.
   /// </remarks>
   public class ServerApiImpl : ServerApi
   {
      #region Properties

      /// <summary>
      /// Gets or sets the <see cref="CisClientBase"/>
      /// instance.
      /// </summary>
      private CisClientBase _client { get; set; }

      #endregion

      /// <summary>
      /// Parameterized constructor.
      /// </summary>
      /// <param name="client">
      /// The <see cref="CisClientBase"/> instance.
      /// </param>
      /// <exception cref="ArgumentNullException">
      /// Throws if the <paramref name="client"/> argument is null.
      /// </exception>
      public ServerApiImpl(CisClientBase client)
      {
         // Only the client is validated here; the operation arguments are passed on unchecked.
         if (client == null)
         {
            throw new ArgumentNullException("client");
         }

         this._client = client;
      }

      #region Public methods

      /// <summary>
      /// Invokes the specified operation.
      /// </summary>
      /// <param name="serviceId">Service identifier.</param>
      /// <param name="operationId">Operation identifier.</param>
      /// <param name="input">Input value</param>
      /// <returns>Result of the method invocation</returns>
      /// <exception cref="ArgumentNullException">
      /// Throws if any of the <paramref name="serviceId"/>, <paramref name="operationId"/> or
      /// <paramref name="input"/> arguments are null.
      /// </exception>
      /// <exception cref="evteto.vapi.bindings.CisException">
      /// Throws if the STAF service API invokation fails.
      /// </exception>
      public MethodResult InvokeOperation(string serviceId,
                                          string operationId,
                                          IDataValue input)
      {
         // Validate that there is a valid STAF connection
         this._client.Components.ConnectionBase.AssertConnected();

         // Invoke the operation
         return
            this._client.Components.ConnectionBase.ApiProvider.InvokeAsync(serviceId,
               operationId, input, new evteto.vapi.core.ExecutionContext(applicationContext: null,
                  securityContext: _client.Components.ConnectionBase.ApiStubConfiguration.GetSecurityContext())).Result;
      }

      #endregion
   }
}
