/*
 * Collects Result entries with a status, and types has_more as object so it accepts any value.
 */
using System.Collections.Generic;

namespace InstagramApi
{
    public class SearchTags
    {
        public object has_more { get; set; }
        public string status { get; set; }
        public List<Result> results { get; set; }
    }
}
