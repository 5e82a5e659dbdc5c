using evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// Stores information about a cis operation (defined in the CIS metadata)
   /// </summary>
   internal class CisOperationInfo
   {
      private readonly string _serviceId;
      private readonly string _operationId;
      private readonly OperationInfo _definition;

      /// <summary>
      /// Note the order: operation id comes before service id, unlike the fields and properties.
      /// </summary>
      internal CisOperationInfo(string operationId,
                                string serviceId,
                                OperationInfo definition)
      {
         _operationId = operationId;
         _serviceId = serviceId;
         _definition = definition;
      }

      /// <summary>
      /// Gets the id of the service to which the operation belongs.
      /// </summary>
      public string ServiceId { get { return _serviceId; } }

      /// <summary>
      /// Gets the id of the operation
      /// </summary>
      public string OperationId { get { return _operationId; } }

      /// <summary>
      /// Gets the definition of the operation as provided by the CIS Framework metadata API
      /// </summary>
      public OperationInfo Definition { get { return _definition; } }
   }
}
