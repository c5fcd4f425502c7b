/*
 * Declares an empty Log type with one parameterless constructor.
 */
namespace Obsalin
{
    public class Log
    {
        public Log()
        {
        }
    }
}
