/*
 * A query request: a filter tree and a Page value.
 */
using System.Runtime.Serialization;

namespace evteto.mirage.mit.query
{
  /// <summary>
  /// KnownType lets the serializer write and read these subclasses wherever a QueryFilter is
  /// declared; a new filter kind needs its own entry here.
  /// </summary>
  [DataContract(Namespace = "evteto.mirage.mit.query")]
  [KnownType(typeof(QueryFilterAnd)), KnownType(typeof(QueryFilterOr)), KnownType(typeof(QueryFilterEquals)), KnownType(typeof(QueryFilterNotEquals))]
  [KnownType(typeof(QueryFilterBeginsWith)), KnownType(typeof(QueryFilterEndsWith)), KnownType(typeof(QueryFilterContains))]
  public abstract class QueryFilter { }

  [DataContract(Namespace = "evteto.mirage.mit.query")]
  public class QueryDefinition {
  	[DataMember] public QueryFilter Filter { get; set; }
  	[DataMember] public int Page { get; set; }
  }
}
