/*
 * Declares an empty LeadTarget type with one parameterless constructor.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public LeadTarget()
        {
        }
    }
}
