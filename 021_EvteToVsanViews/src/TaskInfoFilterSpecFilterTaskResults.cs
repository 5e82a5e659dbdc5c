using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Filter the tasks based on their results
   ///</summary>
   public class TaskInfoFilterSpecFilterTaskResults : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Remove all the task results.
      ///</summary>
      public Nullable<bool> RemoveAll { get; set; }
      ///<summary>
      ///Message ids for the task results.
      ///</summary>
      public string[] DescriptionIds { get; set; }
      ///<summary>
      ///Filter in or out the tasks depending on TaskInfoFilterSpecFilterTaskResults.descriptionIds
      ///</summary>
      public Nullable<bool> FilterIn { get; set; }
   }
}
