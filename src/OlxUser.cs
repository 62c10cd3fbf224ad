/*
 * Wraps a user response whose data object has no members.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }

    public class OlxUserData
    {
    }
}
