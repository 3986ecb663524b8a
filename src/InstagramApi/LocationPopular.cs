/*
 * Holds one location as plain auto-properties with no logic. Unassigned strings and objects stay
 * null, and numbers stay zero.
 */
using System;

namespace InstagramApi
{
    public class LocationPopular
    {
        public string external_source
        {
            get;
            set;
        }

        public string city
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public Int64 facebook_places_id
        {
            get;
            set;
        }

        /// <summary>
        /// Typed object, so it may hold any value or null and needs a type check before use.
        /// </summary>
        public object external_id
        {
            get;
            set;
        }

        public string state
        {
            get;
            set;
        }

        public string address
        {
            get;
            set;
        }

        /// <summary>
        /// A float keeps about seven significant digits, so 123.456789 is stored as roughly
        /// 123.4568.
        /// </summary>
        public float lat
        {
            get;
            set;
        }

        public Int32 pk
        {
            get;
            set;
        }

        public float lng
        {
            get;
            set;
        }

        public object foursquare_v2_id
        {
            get;
            set;
        }

    }
}
