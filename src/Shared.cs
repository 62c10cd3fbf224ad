/*
 * Plain data carried between the forms, the session file and the tests: a collected lead and a URL
 * still to visit.
 */
namespace Obsalin.Shared
{
    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class LeadTarget
    {
        public string Url { get; set; }
    }

    public class Log
    {
    }

    public static class Module1
    {
        public static string SERT(string value, int key) => value;
    }
}
