/*
 * Wraps a connected cloud account record from the API model as an output object. The values are
 * copied once at construction. The base class builds the Uid from the record id under the
 * "AwsAccount" key.
 */
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class AwsAccountImpl : VmcObjectImpl, AwsAccountInterop
   {
      public AwsAccountImpl(evteto.vmc.model.AwsCustomerConnectedAccount accountView,
                            string connectionId)
         : base(accountView.GetId(), "AwsAccount", connectionId)
      {
         Username = accountView.GetUserName();
         AccountNumber = accountView.GetAccountNumber();
         CFStackName = accountView.GetCfStackName();
         State = accountView.GetState();
      }
      public string AccountNumber { get; }
      public string Username { get; }
      public string CFStackName { get; }
      public string State { get; }

      /// <summary>
      /// Name returns the account number, not the user name, so it is null whenever the record had
      /// no number.
      /// </summary>
      public string Name => AccountNumber;
   }
}
