namespace Obsalin
{
    public class UsedcarsCoMwUserData
    {
    }
}
