/*
 * Data object whose only content is an array of VsanXvcQueryPropertyValue entries for one result.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanXvcResultItem : DynamicData
    {
        /// <summary>
        /// get/set PropertyValues property.
        /// </summary>
        public  VsanXvcQueryPropertyValue[] PropertyValues { get; set; }
    }
}
