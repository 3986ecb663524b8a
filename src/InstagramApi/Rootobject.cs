/*
 * Models a top-level response with plain public properties and no data-contract attributes, so
 * JSON keys bind by property name.
 */
namespace InstagramApi
{
    public class Rootobject
    {
        public string status { get; set; }
        public int num_results { get; set; }
        public bool auto_load_more_enabled { get; set; }
        public Item[] items { get; set; }
        public bool more_available { get; set; }
        public string next_max_id { get; set; }
    }
}
