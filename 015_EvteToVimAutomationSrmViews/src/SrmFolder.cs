/*
 * Exposes an SRM folder: it reads its name, parent and allowed child types, and creates, moves,
 * renames and destroys folders. Reads return values directly, while each change returns an
 * SrmExtApiTask bound to the same client, which can be polled with IsSrmExtApiTaskComplete and
 * GetSrmExtApiTaskInfo. Every call first validates Client.ApiVersion against the method's
 * attribute: name and parent since 3.0, the rest since 11.0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmFolder : SrmManagedObject
   {
      /// <summary>
      /// Leaves MoRef and Client unset; both are required before any call.
      /// </summary>
      public SrmFolder() { }

      public SrmFolder(EvteTo.Vim.ManagedObjectReference managedObjectReference, SrmClient client)
         : base(managedObjectReference, client)
      {
      }

      [SupportedSinceApiVersion("3.0")]
      public string GetName()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetName(new WsdlTypes.GetNameRequest { GetName = new WsdlTypes.GetNameRequestType { _this = This } }).GetNameResponse.returnval; }
         catch (Exception e) { throw Client.ProcessException(e, "GetName"); }
      }


      [SupportedSinceApiVersion("3.0")]
      public SrmFolder GetParentFolder()
      {
         // The parent reference is wrapped as another SrmFolder on the same client, so walking
         // upward repeats this call on each level.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetParentFolder(new WsdlTypes.GetParentFolderRequest { GetParentFolder = new WsdlTypes.GetParentFolderRequestType { _this = This } }).GetParentFolderResponse.returnval.ConvertOutputForManagedObject<SrmFolder>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetParentFolder"); }
      }

      [SupportedSinceApiVersion("11.0")]
      public List<string> GetChildType()
      {
         try
         {
             MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
             // GetChildTypeResponse1 may be null, in which case list stays null.
             var list = Client.SrmService.GetChildType(new WsdlTypes.GetChildTypeRequest {GetChildType = new WsdlTypes.GetChildTypeRequestType {_this = This}}).GetChildTypeResponse1?.ToList();
             // Returns null rather than an empty list when the server sent no array; otherwise
             // returns the strings in the order received.
             return list == null ? null : new List<string>(list);
         }
         catch (Exception e) { throw Client.ProcessException(e, "GetChildType"); }
      }

      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask SrmFolder_CreateFolder_Task(string folderName)
      {
         // Sends folderName with this folder as _this and returns the task for that request rather
         // than a folder view.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.SrmFolder_CreateFolder_Task(new WsdlTypes.SrmFolder_CreateFolder_TaskRequest { SrmFolder_CreateFolder_Task = new WsdlTypes.SrmFolder_CreateFolderRequestType { _this = This, folderName = folderName } }).SrmFolder_CreateFolder_TaskResponse.returnval.ConvertOutputForManagedObject<SrmExtApiTask>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "SrmFolder_CreateFolder"); }
      }


      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask MoveFolder_Task(EvteTo.Vim.ManagedObjectReference destination)
      {
         // destination is converted with ToWsdl inside the try, so it must be a view-layer
         // reference, and a failing conversion also goes through ProcessException.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.MoveFolder_Task(new WsdlTypes.MoveFolder_TaskRequest { MoveFolder_Task = new WsdlTypes.MoveFolderRequestType { _this = This, destination = destination.ToWsdl() } }).MoveFolder_TaskResponse.returnval.ConvertOutputForManagedObject<SrmExtApiTask>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "MoveFolder"); }
      }


      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask DestroyFolder_Task()
      {
         // Returns the task only; MoRef on this object is left unchanged by the call.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.DestroyFolder_Task(new WsdlTypes.DestroyFolder_TaskRequest { DestroyFolder_Task = new WsdlTypes.DestroyFolderRequestType { _this = This } }).DestroyFolder_TaskResponse.returnval.ConvertOutputForManagedObject<SrmExtApiTask>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "DestroyFolder"); }
      }

      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask RenameFolder_Task(string newName)
      {
         // newName is sent as given, with no client-side check.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.RenameFolder_Task(new WsdlTypes.RenameFolder_TaskRequest { RenameFolder_Task = new WsdlTypes.RenameFolderRequestType { _this = This, newName = newName } }).RenameFolder_TaskResponse.returnval.ConvertOutputForManagedObject<SrmExtApiTask>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "RenameFolder"); }
      }
   }
}
