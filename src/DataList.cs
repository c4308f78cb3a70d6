/*
 * Holds a name, URL and location as three settable, unvalidated strings.
 */
namespace Obsalin
{
    public class DataList
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Location { get; set; }
    }
}
