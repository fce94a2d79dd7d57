/*
 * Declares an empty context type that carries no data or members.
 */
namespace SelroLia.QualityManagement
{
    public class GetActionInfoContext
    {
    }
}
