/*
 * Queries assignments on the current server with a filter built from the optional CVD, Status,
 * Type and TaskType arguments. Values within one argument are combined with OR, and the arguments
 * present are combined with AND. When no argument is given, the filter passed to QueryAssignment
 * is null. Every returned assignment is written to the pipeline.
 */
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using System.Management.Automation;
using evteto.mirage.mit.types;
using evteto.mirage.mit.query;
using System.Linq;
using System.Collections.Generic;
using System;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [OutputType(typeof(AssignmentInfo))]
   [Cmdlet(VerbsCommon.Get, CmdletNouns.MirageAssignment)]
   public class GetMirageAssignment : MirageBaseCmdlet
   {
      [Parameter(Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      [ValidateNotNull]
      public CvdInfo[] CVD { get; set; }

      [Parameter]
      [ValidateNotNull]
      public AssignmentStatus[] Status { get; set; }

      [Parameter]
      [ValidateNotNull]
      public AssignmentType[] Type { get; set; }

      [Parameter]
      [ValidateNotNull]
      public TaskType[] TaskType { get; set; }

      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         QueryFilter query = PreProcessFilter();

         IEnumerable<AssignmentInfo> assignments = MirageComponentServiceFactory.MirageComponentService.QueryAssignment(mirageServer, query);
         
         this.WriteObject(assignments, true);
      }

      private QueryFilter PreProcessFilter()
      {
         // Each helper returns null for an argument that was not supplied.
         QueryFilter filterByCVD = GetFilter(CVD, FilterField.ASSIGNMENT_CVD_ID, (CvdInfo c) => IdParser.GetId(c.Id, Constants.Cvd));
         QueryFilter filterByStatue = GetStatusFilter();
         QueryFilter filterByType = GetFilter(Type, FilterField.ASSIGNMENT_TYPE, AssignmentTypeUtils.ToTypeString);
         QueryFilter filterByTaskType = GetFilter(TaskType, FilterField.ASSIGNMENT_TASK_NAME, TaskTypeUtils.ToTaskTypeString);
         QueryFilter[] allFilters = new QueryFilter[] { filterByCVD, filterByStatue, filterByType, filterByTaskType };
         // Drops the null filters of unsupplied arguments. For example, CVD and Type given leaves
         // two filters, which are then ANDed.
         QueryFilter[] filters = allFilters.Where(filter => !ReferenceEquals(filter, null)).ToArray();

         // A single filter is returned bare rather than wrapped in an AND of one.
         switch (filters.Length)
         {
            case 0:
               return null;
            case 1:
               return filters[0];
            default:
               return new QueryFilterAnd { Filters = filters };
         }
      }

      private QueryFilter GetStatusFilter()
      {
         if ((Status == null) || (Status.Length == 0))
            return null;

         // One status can expand to several status strings, and all of them are collected into a
         // set.
         HashSet<string> statueSet = new HashSet<string>();
         foreach (AssignmentStatus status in Status)
         {
            string[] subStatus = status.ToStatusStrings();
            // A status is skipped when its first string is already present, so a repeated Status
            // value adds nothing twice. Only the first string is checked before the others are
            // added.
            if ((subStatus.Length > 0) && !statueSet.Contains(subStatus[0]))
            {
               foreach (string s in subStatus)
                  statueSet.Add(s);
            }
         }

         // The strings are already converted, so the identity converter passes them through.
         return GetFilter(statueSet.ToArray(), FilterField.ASSIGNMENT_STATUS, x => x);
      }

      /// <summary>
      /// Builds one equality filter per value on the given field, using the converter for each
      /// value. For example, two Type values give an OR of two equality filters on ASSIGNMENT_TYPE,
      /// while one value gives a single equality filter.
      /// </summary>
      private QueryFilter GetFilter<TI, TV>(TI[] value, FilterField filterField, Func<TI, TV> valueConverter)
      {
         if ((value == null) || (value.Length == 0))
            return null;

         QueryFilter[] filters = value.Select(v => new QueryFilterEquals
         {
            Field = filterField,
            Value = valueConverter(v)
         }).ToArray();

         return CombineOrQueryFilters(filters);
      }

      private QueryFilter CombineOrQueryFilters(QueryFilter[] filters)
      {
         // Empty input yields null, which PreProcessFilter then treats as "argument not supplied".
         if ((filters == null) || (filters.Length == 0))
            return null;

         if (filters.Length == 1)
            return filters[0];

         return new QueryFilterOr { Filters = filters };
      }
   }
}
