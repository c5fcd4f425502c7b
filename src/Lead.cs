/*
 * Declares an empty Lead type with one parameterless constructor.
 */
namespace Obsalin
{
    public class Lead
    {
        public Lead()
        {
        }
    }
}
