using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Interface for service classes that provide services for working with
   /// tagging related objects
   /// </summary>
   public interface TaggingService
   {
      #region Get-Tag

      /// <summary>
      /// Gets tags according to the provided tag names and/or categories
      /// </summary>
      /// <param name="name">Tag names</param>
      /// <param name="category">Tag categories</param>
      /// <returns>Tag objects</returns>
      IEnumerable<TagInterop> GetTag(string[] name, TagCategoryInterop[] category);

      #endregion

      #region Get-TagById

      /// <summary>
      /// Gets tag by id
      /// </summary>
      /// <param name="Id">Tag Ids</param>
      /// <returns>Tag objects</returns>
      IEnumerable<TagInterop> GetTagById(params string[] Id);

      #endregion Get-TagById

      #region Get-TagCategory

      /// <summary>
      /// Gets tag categories by name
      /// </summary>
      /// <param name="name">Category name</param>
      /// <returns>Tag category objects</returns>
      IEnumerable<TagCategoryInterop> GetCategory(string[] name = null);

      #endregion

      #region Get-TagCategoryById

      /// <summary>
      /// Gets tag category by Id
      /// </summary>
      /// <param name="Id">Tag category Id</param>
      /// <returns>Tag category objects</returns>
      IEnumerable<TagCategoryInterop> GetCategoryById(params string[] Id);

      #endregion

      #region Get-TagAssignment

      /// <summary>
      /// Gets tag assignments according to the specified filtering criteria
      /// </summary>
      /// <param name="entity">Entity for which to get assignments</param>
      /// <param name="tagCategory">Category of the tags for which to get assignments</param>
      /// <returns>Tag assignment objects</returns>
      IEnumerable<TagAssignmentInterop> GetTagAssignment(
         VIObjectCoreInterop[] entity, TagCategoryInterop[] tagCategory);

      /// <summary>
      /// Gets tag assignments according to the specified filtering criteria 
      /// using a stream API
      /// </summary>
      /// <param name="entityFilter">Entity for which to get assignments</param>
      /// <param name="categoryFilter">Category of the tags for which to get assignments</param>
      /// <param name="tagFilter">Tags for which to get assignments</param>
      /// <returns>Tag assignment objects</returns>
      IEnumerable<TagAssignmentInterop> GetTagAssignment(
         VIObjectCoreInterop[] entityFilter,
         TagCategoryInterop[] categoryFilter, TagInterop[] tagFilter);

      #endregion

      #region New-Category

      /// <summary>
      /// Creates a new tag category
      /// </summary>
      /// <param name="name">Name of the tag category</param>
      /// <param name="description">Description of the tag category</param>
      /// <param name="cardinality">The allowed cardinality for
      /// this tag category - SingleCardinality or MultipleCardinality</param>
      /// <param name="entityType">Which types of entities we can
      /// have tags assigned from this category to - VirtualMachine, Folder,
      /// Datastore, etc.</param>
      /// <returns>The tag category just created</returns>
      TagCategoryInterop NewCategory(string name, string description,
         Cardinality cardinality = Cardinality.SingleCardinality, string[] entityType = null);

      #endregion

      #region Set-TagCategory

      /// <summary>
      /// Modifies an existing tag category
      /// </summary>
      /// <param name="category">The tag category to be modified</param>
      /// <param name="name">The new name of the tag category</param>
      /// <param name="description">The new description of the tag category</param>
      /// <param name="cardinality">The allowed cardinality for
      /// this tag category - SingleCardinality or MultipleCardinality</param>
      /// <param name="addEntityType">Which types of entities we can
      /// have tags assigned from this category to - VirtualMachine, Folder,
      /// Datastore, etc.</param>
      /// <returns>The tag category just modified</returns>
      TagCategoryInterop SetCategory(TagCategoryInterop category,
                                     string name = null, string description = null,
                                     Cardinality? cardinality = null, string[] addEntityType = null);

      #endregion

      #region Remove-TagCategory

      /// <summary>
      /// Deletes a tag category
      /// </summary>
      /// <param name="category">The tag category which should
      /// be deleted</param>
      void RemoveTagCategory(TagCategoryInterop category);

      #endregion

      #region New-Tag

      /// <summary>
      /// Creates a new tag under the specified category
      /// </summary>
      /// <param name="category">Category under which the 
      /// tag should be created</param>
      /// <param name="name">Name of the tag being created</param>
      /// <param name="description">Description of the tag being 
      /// created</param>
      /// <returns>The tag just created</returns>
      TagInterop NewTag(TagCategoryInterop category, string name, string description);

      #endregion

      #region Set-Tag

      /// <summary>
      /// Modifies an existing tag
      /// </summary>
      /// <param name="tag">The tag to be modified</param>
      /// <param name="name">The new name of the tag</param>
      /// <param name="description">The new description of the tag</param>
      /// <returns> The tag just modified</returns>
      TagInterop SetTag(TagInterop tag, string name = null,
                        string description = null);

      #endregion

      #region Remove-Tag

      /// <summary>
      /// Deletes a tag
      /// </summary>
      /// <param name="tag">The tag that needs to be deleted</param>
      void RemoveTag(TagInterop tag);

      #endregion

      #region New-TagAssignment

      /// <summary>
      /// Tags an entity with the specified tag
      /// </summary>
      /// <param name="entity">The entity that needs to be tagged</param>
      /// <param name="tag">The tag with which to tag the entity</param>
      /// <returns>The tag assignment object that is created for the specified entity and tag</returns>
      TagAssignmentInterop NewTagAssignment(VIObjectCoreInterop entity, TagInterop tag);

      /// <summary>
      /// Creates tag assignments for the specified entities using stream API
      /// </summary>
      /// <param name="entities">Entities that needs to be tagged</param>
      /// <param name="tags">Tags to assign to the entities</param>
      /// <returns>Tag assignment objects</returns>
      IEnumerable<TagAssignmentInterop> NewTagAssignment(
         List<VIObjectCoreInterop> entities,
         List<TagInterop> tags);

      #endregion

      #region Remove-TagAssignment

      /// <summary>
      /// Removes tag assignment to an entity
      /// </summary>
      /// <param name="tagAssignment">The tag assignment which needs to be removed</param>
      void RemoveTagAssignment(TagAssignmentInterop tagAssignment);

      /// <summary>
      /// Removes tag assignments
      /// </summary>
      /// <param name="assignments">Tag assignments to remove</param>
      void RemoveTagAssignment(List<TagAssignmentInterop> assignments);

      #endregion

      #region Get-ObjectIdListByTag

      /// <summary>
      /// Returns a list containing Ids of VI objects by Tag
      /// </summary>
      /// <typeparam name="T">Type T representing specific type of VIObjectCoreInterop
      /// representing a EvteTo VIO entity</typeparam>
      /// <param name="tag">Specifies the specific tags by which to filter the objects</param>
      /// <returns>List containing the Ids of the entities matching the specified filter criteria</returns>
      string[] GetObjectIdListByTag<T>(IList<TagInterop> tag) where T : VIObjectCoreInterop;

      #endregion

      #region Filter-StreamByTag

      /// <summary>
      /// Filters stream by specified tags
      /// </summary>
      /// <typeparam name="T">Type T representing specific type of VIObjectCoreInterop representing
      /// a EvteTo VIO entity</typeparam>
      /// <param name="entityStream">Generic collection of entities to be filtered</param>
      /// <param name="tagList">Specifies the specific tags by which to filter the objects</param>
      /// <returns>Generic collection of all the entities whose Ids match the Ids of the
      /// specified tags</returns>
      IEnumerable<T> FilterStreamByTag<T>(
         IEnumerable<T> entityStream, IList<TagInterop> tagList) where T : VIObjectCoreInterop;

      #endregion
   }
}
