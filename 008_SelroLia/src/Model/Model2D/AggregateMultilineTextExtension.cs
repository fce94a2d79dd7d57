/*
 * Declares an empty public class with no members.
 */
using SelroLia.Drawing;
using SelroLia.Model.Model2D;

namespace SelroLia.Model.Model2D
{
    public class AggregateMultilineTextExtension
    {
    }
}
