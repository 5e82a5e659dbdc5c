using System.Linq;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Specify the conditions for which a list of tasks is being retrieved from the host.
   ///</summary>
   public class TaskInfoFilterSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Filter for the tasks based on their results.
      ///</summary>
      public EvteTo.Vsan.Views.TaskInfoFilterSpecFilterTaskResults FilterTaskResults { get; set; }
   }
}
