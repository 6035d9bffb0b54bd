/*
 * Declares an empty class with no members in this namespace.
 */
namespace PRINOREX.DAL
{
   public class DataAccessPlaceholder
    {
   }
}
