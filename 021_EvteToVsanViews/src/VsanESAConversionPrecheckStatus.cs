using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Status of the prechecks performed for ESA conversion.
   ///</summary>
   public class VsanESAConversionPrecheckStatus : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Status of the prechecks performed.
      ///</summary>
      public string Status { get; set; }
      ///<summary>
      ///Result of the prechecks performed. Only available when Status is equal to 'completed'.
      ///</summary>
      public EvteTo.Vsan.Views.VsanESAConversionPrecheckResult Result { get; set; }
      ///<summary>
      ///Task associated with the prechecks. Used to track the prechecks progress.
      ///</summary>
      public EvteTo.Vim.ManagedObjectReference Task { get; set; }
      ///<summary>
      ///Overall precheck task ID.
      ///</summary>
      ///<remarks>
      ///Since this is a pre-created task, the ParentTask will be unknown
      ///before the precheck api is invoked. It is populated after the precheck api
      ///invokes and completes the creation of this task. User can track the
      ///task progress using this ParentTask.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference ParentTask { get; set; }
   }
}
