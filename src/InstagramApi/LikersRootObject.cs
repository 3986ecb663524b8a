/*
 * Bundles a reply status, a list of liking users and a next_max_id string as settable properties.
 */
using InstagramApi;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace InstagramApi
{
    public class LikersRootObject
    {
        public string status { get; set; }
        public string next_max_id { get; set; }
        public List<LikersUser> users { get; set; }
    }
}
