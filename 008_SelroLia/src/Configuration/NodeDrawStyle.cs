/*
 * Lists the marker shapes for approximation vertices. Each member gets a localized display name
 * from the Resources property named in its DisplayAttribute, and nameof makes a renamed or removed
 * resource property fail the build instead of failing at lookup.
 */
using System.ComponentModel.DataAnnotations;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
    /// <summary>
    /// Тип маркера вершины аппроксимации
    /// </summary>
    public enum NodeDrawStyle
    {
        /// <summary>
        /// Implicit value 0, so an unset field of this type reads as Circle.
        /// </summary>
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Circle), ResourceType = typeof(Resources))] Circle,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Square), ResourceType = typeof(Resources))] Square,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Triangle), ResourceType = typeof(Resources))] Triangle,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Star), ResourceType = typeof(Resources))] Star,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Plus), ResourceType = typeof(Resources))] Plus,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Cross), ResourceType = typeof(Resources))] Cross,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Cube), ResourceType = typeof(Resources))] Cube,
        [Display(Name = nameof(Resources.PD_NodeDrawStyle_Tetrahedron), ResourceType = typeof(Resources))] Tetrahedron,
    }
}
