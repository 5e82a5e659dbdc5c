/*
 * Builds the read-only AssignmentInfo the cmdlets return from a server AssignmentDetails: ids go
 * through IdParser, and the string status and type are parsed into enums by name.
 * AssignmentTypeUtils goes the other way, turning enum values back into strings.
 */
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// A layer assignment of a CVD; the server names status, type and task as strings.
   /// </summary>
   public class AssignmentInfo
   {
      public AssignmentInfo(AssignmentDetails assignment)
      {
         Id = IdParser.GetIdString(assignment.Id, ConstantStrings.Assignment);
         // An assignment without a CVD keeps CvdId null, so IdParser is never handed a null id.
         CvdId = assignment.CvdId == null ? null : IdParser.GetIdString(assignment.CvdId, ConstantStrings.Cvd);
         CvdName = assignment.CvdName;
         LayerName = assignment.LayerName;
         UserName = assignment.UserName;
         // A status string that is null or names no AssignmentStatus member yields
         // default(AssignmentStatus), not an exception; Type is parsed the same way.
         Status = CvdInfo.ByName<AssignmentStatus>(assignment.Status);
         Type = CvdInfo.ByName<AssignmentType>(assignment.Type);
         TaskType = TaskTypeUtils.ToTaskTypeEnum(assignment.TaskName);
      }

      public string Id { get; private set; }
      public string CvdId { get; private set; }
      public string CvdName { get; private set; }
      public string LayerName { get; private set; }
      public string UserName { get; private set; }
      public AssignmentStatus Status { get; private set; }
      public AssignmentType Type { get; private set; }
      public TaskType TaskType { get; private set; }
   }

   public static class AssignmentTypeUtils
   {
      public static string ToTypeString(AssignmentType type)
      {
         return type.ToString();
      }

      /// <summary>
      /// The server strings a status filter matches.
      /// </summary>
      public static string[] ToStatusStrings(this AssignmentStatus status)
      {
         // Always exactly one element, the member name; a value with no defined member renders as
         // its number.
         return new[] { status.ToString() };
      }
   }
}
