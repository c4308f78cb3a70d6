/*
 * Stores a name, URL and city as public strings that can be changed at any time.
 */
namespace Obsalin
{
    class addCity
    {
        public string name { get; set; }
        public string url { get; set; }
        public string city { get; set; }

        /// <summary>
        /// Copies each argument as given, nulls included.
        /// </summary>
        public addCity(string name, string url, string city)
        {
            this.name = name;
            this.url = url;
            this.city = city;
        }
    }
}
