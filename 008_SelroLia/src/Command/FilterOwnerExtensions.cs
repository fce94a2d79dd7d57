/*
 * Declares an empty class with no members in the command namespace.
 */
using SelroLia.Model;


namespace SelroLia.Command
{
  public class FilterOwnerExtensions
  {
  }
}
