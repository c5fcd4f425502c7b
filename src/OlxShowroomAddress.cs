/*
 * Declares an empty OlxShowroomAddress type with one parameterless constructor.
 */
namespace Obsalin
{
    public class OlxShowroomAddress
    {
        public OlxShowroomAddress()
        {
        }
    }
}
