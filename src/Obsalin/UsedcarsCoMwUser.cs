/*
 * Wraps one UsedcarsCoMwUserData value in a property named data.
 */
namespace Obsalin
{
    public class UsedcarsCoMwUser
    {
        public UsedcarsCoMwUserData data { get; set; } 
    }
}
