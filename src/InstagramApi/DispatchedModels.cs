/*
 * Model types for places, tagged users, likers, comment authors, image and video versions and a
 * paged list of items, where no property body holds logic of its own. Every getter and setter
 * passes a fixed integer to Module.Invoke.Invoke, casts the returned object to a private delegate
 * type nested in the same class, and calls it with the instance and, for setters, the incoming
 * value. Indices run contiguously from 584 to 673 in declaration order, each getter on an even
 * index and its setter on the next odd one, so no two accessors share an entry. A mismatch between
 * what an index yields and the expected delegate type surfaces as an InvalidCastException on first
 * access, not at compile time.
 */
namespace InstagramApi
{
    /// <summary>
    /// Place record whose eleven properties take the index pairs 584 through 605, in the order they
    /// are declared.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// None of the accessors below reads or writes these private fields itself; every value
        /// goes through the delegate, which receives the owning instance and so decides what is
        /// kept.
        /// </summary>
        private string _externalSource;
        private string _city;
        private string _name;
        private long _facebookPlacesId;
        /// <summary>
        /// Typed as object, so callers must cast what the getter returns, and the setter accepts
        /// any value, including null, with no type check on this side.
        /// </summary>
        private object _externalId;
        private string _state;
        private string _address;
        private float _lat;
        /// <summary>
        /// Location's pk is an int while the user types declare pk as long, so the two are not
        /// interchangeable without a conversion, and this one is limited to 2,147,483,647.
        /// </summary>
        private int _pk;
        private float _lng;
        private string _foursquareV2Id;
        public string external_source
        {
            get {
                // Example: reading loc.external_source calls Invoke(584), casts the result to
                // GetExternalSource and calls it with loc; the cast throws if the entry is another
                // delegate type, and a null entry passes the cast but throws
                // NullReferenceException on the call.
                return ((GetExternalSource)Module.Invoke.Invoke(584))(this);
            }
            // The setter uses the odd index right after its getter's, 585 here, and forwards the
            // instance and value without any validation of its own.
            set {
                ((SetExternalSource)Module.Invoke.Invoke(585))(this, value);
            }
        }
        public string city
        {
            get {
                return ((GetCity)Module.Invoke.Invoke(586))(this);
            }
            set {
                ((SetCity)Module.Invoke.Invoke(587))(this, value);
            }
        }
        public string name
        {
            get {
                return ((GetName)Module.Invoke.Invoke(588))(this);
            }
            set {
                ((SetName)Module.Invoke.Invoke(589))(this, value);
            }
        }
        public long facebook_places_id
        {
            get {
                // Returns a long, so the delegate at 590 must be a GetFacebookPlacesId returning
                // long; changing this property's type means changing the delegate and whatever the
                // index yields together.
                return ((GetFacebookPlacesId)Module.Invoke.Invoke(590))(this);
            }
            set {
                ((SetFacebookPlacesId)Module.Invoke.Invoke(591))(this, value);
            }
        }
        public object external_id
        {
            get {
                return ((GetExternalId)Module.Invoke.Invoke(592))(this);
            }
            set {
                ((SetExternalId)Module.Invoke.Invoke(593))(this, value);
            }
        }
        public string state
        {
            get {
                return ((GetState)Module.Invoke.Invoke(594))(this);
            }
            set {
                ((SetState)Module.Invoke.Invoke(595))(this, value);
            }
        }
        public string address
        {
            get {
                return ((GetAddress)Module.Invoke.Invoke(596))(this);
            }
            set {
                ((SetAddress)Module.Invoke.Invoke(597))(this, value);
            }
        }
        public float lat
        {
            get {
                // A float keeps about seven significant digits, so a coordinate such as 40.7127753
                // set through lat comes back as roughly 40.71278.
                return ((GetLat)Module.Invoke.Invoke(598))(this);
            }
            set {
                ((SetLat)Module.Invoke.Invoke(599))(this, value);
            }
        }
        public int pk
        {
            get {
                return ((GetPk)Module.Invoke.Invoke(600))(this);
            }
            set {
                ((SetPk)Module.Invoke.Invoke(601))(this, value);
            }
        }
        public float lng
        {
            get {
                return ((GetLng)Module.Invoke.Invoke(602))(this);
            }
            set {
                ((SetLng)Module.Invoke.Invoke(603))(this, value);
            }
        }
        public string foursquare_v2_id
        {
            get {
                return ((GetFoursquareV2Id)Module.Invoke.Invoke(604))(this);
            }
            set {
                ((SetFoursquareV2Id)Module.Invoke.Invoke(605))(this, value);
            }
        }
        /// <summary>
        /// Each private delegate fixes the exact signature its accessor expects; delegate types are
        /// distinct even when signatures match, so the object at an index must be an instance of
        /// this very type, not a compatible one.
        /// </summary>
        private delegate string GetExternalSource(Location owner);
        private delegate void SetExternalSource(Location owner, string value);
        private delegate string GetCity(Location owner);
        private delegate void SetCity(Location owner, string value);
        private delegate string GetName(Location owner);
        private delegate void SetName(Location owner, string value);
        private delegate long GetFacebookPlacesId(Location owner);
        private delegate void SetFacebookPlacesId(Location owner, long value);
        private delegate object GetExternalId(Location owner);
        private delegate void SetExternalId(Location owner, object value);
        private delegate string GetState(Location owner);
        private delegate void SetState(Location owner, string value);
        private delegate string GetAddress(Location owner);
        private delegate void SetAddress(Location owner, string value);
        private delegate float GetLat(Location owner);
        private delegate void SetLat(Location owner, float value);
        private delegate int GetPk(Location owner);
        private delegate void SetPk(Location owner, int value);
        private delegate float GetLng(Location owner);
        private delegate void SetLng(Location owner, float value);
        private delegate string GetFoursquareV2Id(Location owner);
        private delegate void SetFoursquareV2Id(Location owner, string value);
    }

    /// <summary>
    /// Wrapper around a single array of tags, read and replaced as a whole through indices 606 and
    /// 607.
    /// </summary>
    public class Usertags
    {
        private UserTag[] _entries;
        public UserTag[] Entries
        {
            get {
                // The getter returns whatever array the delegate gives, including null, with no
                // copy made here, so changing an element changes that same array.
                return ((GetEntries)Module.Invoke.Invoke(606))(this);
            }
            set {
                ((SetEntries)Module.Invoke.Invoke(607))(this, value);
            }
        }
        private delegate UserTag[] GetEntries(Usertags owner);
        private delegate void SetEntries(Usertags owner, UserTag[] value);
    }

    /// <summary>
    /// Pairs a position array with a tagged User2, through indices 608 to 611.
    /// </summary>
    public class UserTag
    {
        /// <summary>
        /// No length or range is enforced on the position array here; any float[] or null reaches
        /// the setter's delegate as given.
        /// </summary>
        private float[] _position;
        private User2 _user;
        public float[] position
        {
            get {
                return ((GetPosition)Module.Invoke.Invoke(608))(this);
            }
            set {
                ((SetPosition)Module.Invoke.Invoke(609))(this, value);
            }
        }
        /// <summary>
        /// This uses User2; comment authors use User3.
        /// </summary>
        public User2 user
        {
            get {
                return ((GetUser)Module.Invoke.Invoke(610))(this);
            }
            set {
                ((SetUser)Module.Invoke.Invoke(611))(this, value);
            }
        }
        private delegate float[] GetPosition(UserTag owner);
        private delegate void SetPosition(UserTag owner, float[] value);
        private delegate User2 GetUser(UserTag owner);
        private delegate void SetUser(UserTag owner, User2 value);
    }

    /// <summary>
    /// User record for tags, with five properties on indices 612 to 621.
    /// </summary>
    public class User2
    {
        private string _username;
        /// <summary>
        /// A long identifier, the same width as Liker.pk and User3.pk but wider than Location.pk.
        /// </summary>
        private long _pk;
        private string _profilePicUrl;
        /// <summary>
        /// A bool defaults to false, so an unset privacy flag reads as public unless the delegate
        /// returns otherwise.
        /// </summary>
        private bool _isPrivate;
        private string _fullName;
        public string username
        {
            get {
                return ((GetUsername)Module.Invoke.Invoke(612))(this);
            }
            set {
                ((SetUsername)Module.Invoke.Invoke(613))(this, value);
            }
        }
        public long pk
        {
            get {
                return ((GetPk)Module.Invoke.Invoke(614))(this);
            }
            set {
                ((SetPk)Module.Invoke.Invoke(615))(this, value);
            }
        }
        public string profile_pic_url
        {
            get {
                return ((GetProfilePicUrl)Module.Invoke.Invoke(616))(this);
            }
            set {
                ((SetProfilePicUrl)Module.Invoke.Invoke(617))(this, value);
            }
        }
        public bool is_private
        {
            get {
                return ((GetIsPrivate)Module.Invoke.Invoke(618))(this);
            }
            set {
                ((SetIsPrivate)Module.Invoke.Invoke(619))(this, value);
            }
        }
        public string full_name
        {
            get {
                return ((GetFullName)Module.Invoke.Invoke(620))(this);
            }
            set {
                ((SetFullName)Module.Invoke.Invoke(621))(this, value);
            }
        }
        private delegate string GetUsername(User2 owner);
        private delegate void SetUsername(User2 owner, string value);
        private delegate long GetPk(User2 owner);
        private delegate void SetPk(User2 owner, long value);
        private delegate string GetProfilePicUrl(User2 owner);
        private delegate void SetProfilePicUrl(User2 owner, string value);
        private delegate bool GetIsPrivate(User2 owner);
        private delegate void SetIsPrivate(User2 owner, bool value);
        private delegate string GetFullName(User2 owner);
        private delegate void SetFullName(User2 owner, string value);
    }

    /// <summary>
    /// Liker has the same fields as User2. Its delegates take a Liker owner,
    /// so User2's dispatcher entries cannot serve it.
    /// </summary>
    public class Liker
    {
        /// <summary>
        /// Liker's five properties take indices 622 to 631, the ten entries right after User2's.
        /// </summary>
        private string _username;
        private long _pk;
        private string _profilePicUrl;
        private bool _isPrivate;
        private string _fullName;
        public string username
        {
            get {
                return ((GetUsername)Module.Invoke.Invoke(622))(this);
            }
            set {
                ((SetUsername)Module.Invoke.Invoke(623))(this, value);
            }
        }
        public long pk
        {
            get {
                // Same numbering pattern as User2.pk, shifted by ten: getter 624, setter 625.
                return ((GetPk)Module.Invoke.Invoke(624))(this);
            }
            set {
                ((SetPk)Module.Invoke.Invoke(625))(this, value);
            }
        }
        public string profile_pic_url
        {
            get {
                return ((GetProfilePicUrl)Module.Invoke.Invoke(626))(this);
            }
            set {
                ((SetProfilePicUrl)Module.Invoke.Invoke(627))(this, value);
            }
        }
        public bool is_private
        {
            get {
                return ((GetIsPrivate)Module.Invoke.Invoke(628))(this);
            }
            set {
                ((SetIsPrivate)Module.Invoke.Invoke(629))(this, value);
            }
        }
        public string full_name
        {
            get {
                return ((GetFullName)Module.Invoke.Invoke(630))(this);
            }
            set {
                ((SetFullName)Module.Invoke.Invoke(631))(this, value);
            }
        }
        private delegate string GetUsername(Liker owner);
        private delegate void SetUsername(Liker owner, string value);
        private delegate long GetPk(Liker owner);
        private delegate void SetPk(Liker owner, long value);
        private delegate string GetProfilePicUrl(Liker owner);
        private delegate void SetProfilePicUrl(Liker owner, string value);
        private delegate bool GetIsPrivate(Liker owner);
        private delegate void SetIsPrivate(Liker owner, bool value);
        private delegate string GetFullName(Liker owner);
        private delegate void SetFullName(Liker owner, string value);
    }

    /// <summary>
    /// Comment holds an author and text on indices 632 to 635.
    /// </summary>
    public class Comment
    {
        private User3 _user;
        private string _text;
        /// <summary>
        /// This user is a User3, whose pk is a long like those of tagged users and likers.
        /// </summary>
        public User3 user
        {
            get {
                return ((GetUser)Module.Invoke.Invoke(632))(this);
            }
            set {
                ((SetUser)Module.Invoke.Invoke(633))(this, value);
            }
        }
        public string text
        {
            get {
                // Text passes through unchanged by this class; an empty or null string reaches
                // callers exactly as the delegate returns it.
                return ((GetText)Module.Invoke.Invoke(634))(this);
            }
            set {
                ((SetText)Module.Invoke.Invoke(635))(this, value);
            }
        }

        private delegate User3 GetUser(Comment owner);
        private delegate void SetUser(Comment owner, User3 value);
        private delegate string GetText(Comment owner);
        private delegate void SetText(Comment owner, string value);
    }

    /// <summary>
    /// Author record with indices 636 to 645; though shaped like User2 and Liker it is a separate
    /// type, so moving a user between them means copying each property.
    /// </summary>
    public class User3
    {
        private string _username;
        private long _pk;
        private string _profilePicUrl;
        private bool _isPrivate;
        private string _fullName;
        public string username
        {
            get {
                return ((GetUsername)Module.Invoke.Invoke(636))(this);
            }
            set {
                ((SetUsername)Module.Invoke.Invoke(637))(this, value);
            }
        }
        public long pk
        {
            get {
                return ((GetPk)Module.Invoke.Invoke(638))(this);
            }
            set {
                ((SetPk)Module.Invoke.Invoke(639))(this, value);
            }
        }
        public string profile_pic_url
        {
            get {
                return ((GetProfilePicUrl)Module.Invoke.Invoke(640))(this);
            }
            set {
                ((SetProfilePicUrl)Module.Invoke.Invoke(641))(this, value);
            }
        }
        public bool is_private
        {
            get {
                return ((GetIsPrivate)Module.Invoke.Invoke(642))(this);
            }
            set {
                ((SetIsPrivate)Module.Invoke.Invoke(643))(this, value);
            }
        }
        public string full_name
        {
            get {
                return ((GetFullName)Module.Invoke.Invoke(644))(this);
            }
            set {
                ((SetFullName)Module.Invoke.Invoke(645))(this, value);
            }
        }
        private delegate string GetUsername(User3 owner);
        private delegate void SetUsername(User3 owner, string value);
        private delegate long GetPk(User3 owner);
        private delegate void SetPk(User3 owner, long value);
        private delegate string GetProfilePicUrl(User3 owner);
        private delegate void SetProfilePicUrl(User3 owner, string value);
        private delegate bool GetIsPrivate(User3 owner);
        private delegate void SetIsPrivate(User3 owner, bool value);
        private delegate string GetFullName(User3 owner);
        private delegate void SetFullName(User3 owner, string value);
    }

    /// <summary>
    /// Image size entry whose four properties use indices 646 to 653.
    /// </summary>
    public class Image_Versions
    {
        private string _url;
        private int _width;
        /// <summary>
        /// Type is a plain int; no set of allowed values is checked here.
        /// </summary>
        private int _type;
        private int _height;
        public string url
        {
            get {
                return ((GetUrl)Module.Invoke.Invoke(646))(this);
            }
            set {
                ((SetUrl)Module.Invoke.Invoke(647))(this, value);
            }
        }
        public int width
        {
            get {
                return ((GetWidth)Module.Invoke.Invoke(648))(this);
            }
            set {
                ((SetWidth)Module.Invoke.Invoke(649))(this, value);
            }
        }
        public int type
        {
            get {
                // Here GetType names the nested delegate type, not object.GetType, because the
                // declaration below hides the inherited member inside this class.
                return ((GetType)Module.Invoke.Invoke(650))(this);
            }
            set {
                ((SetType)Module.Invoke.Invoke(651))(this, value);
            }
        }
        public int height
        {
            get {
                return ((GetHeight)Module.Invoke.Invoke(652))(this);
            }
            set {
                ((SetHeight)Module.Invoke.Invoke(653))(this, value);
            }
        }
        private delegate string GetUrl(Image_Versions owner);
        private delegate void SetUrl(Image_Versions owner, string value);
        private delegate int GetWidth(Image_Versions owner);
        private delegate void SetWidth(Image_Versions owner, int value);
        /// <summary>
        /// The new modifier marks that this nested type hides the inherited GetType method by name
        /// within the class, which the type getter depends on.
        /// </summary>
        private new delegate int GetType(Image_Versions owner);
        private delegate void SetType(Image_Versions owner, int value);
        private delegate int GetHeight(Image_Versions owner);
        private delegate void SetHeight(Image_Versions owner, int value);
    }

    /// <summary>
    /// Same four properties as Image_Versions but on indices 654 to 661 with delegates typed to
    /// Video_Versions, so the two never share entries.
    /// </summary>
    public class Video_Versions
    {
        private string _url;
        private int _width;
        private int _type;
        private int _height;
        public string url
        {
            get {
                return ((GetUrl)Module.Invoke.Invoke(654))(this);
            }
            set {
                ((SetUrl)Module.Invoke.Invoke(655))(this, value);
            }
        }
        public int width
        {
            get {
                return ((GetWidth)Module.Invoke.Invoke(656))(this);
            }
            set {
                ((SetWidth)Module.Invoke.Invoke(657))(this, value);
            }
        }
        public int type
        {
            get {
                return ((GetType)Module.Invoke.Invoke(658))(this);
            }
            set {
                ((SetType)Module.Invoke.Invoke(659))(this, value);
            }
        }
        public int height
        {
            get {
                return ((GetHeight)Module.Invoke.Invoke(660))(this);
            }
            set {
                ((SetHeight)Module.Invoke.Invoke(661))(this, value);
            }
        }
        private delegate string GetUrl(Video_Versions owner);
        private delegate void SetUrl(Video_Versions owner, string value);
        private delegate int GetWidth(Video_Versions owner);
        private delegate void SetWidth(Video_Versions owner, int value);
        /// <summary>
        /// Hides object.GetType inside this class just as in Image_Versions, letting the type
        /// getter cast by that name.
        /// </summary>
        private new delegate int GetType(Video_Versions owner);
        private delegate void SetType(Video_Versions owner, int value);
        private delegate int GetHeight(Video_Versions owner);
        private delegate void SetHeight(Video_Versions owner, int value);
    }

    /// <summary>
    /// Result page with six properties on indices 662 to 673, the last block in this file.
    /// </summary>
    public class Rootobject99
    {
        private string _status;
        private int _numResults;
        private bool _autoLoadMoreEnabled;
        /// <summary>
        /// The items array and num_results are read and set separately; nothing here keeps
        /// num_results equal to items.Length.
        /// </summary>
        private Item99[] _items;
        private bool _moreAvailable;
        private string _nextMaxId;
        public string status
        {
            get {
                return ((GetStatus)Module.Invoke.Invoke(662))(this);
            }
            set {
                ((SetStatus)Module.Invoke.Invoke(663))(this, value);
            }
        }
        public int num_results
        {
            get {
                // An int count, so a value outside the int range cannot be held.
                return ((GetNumResults)Module.Invoke.Invoke(664))(this);
            }
            set {
                ((SetNumResults)Module.Invoke.Invoke(665))(this, value);
            }
        }
        public bool auto_load_more_enabled
        {
            get {
                return ((GetAutoLoadMoreEnabled)Module.Invoke.Invoke(666))(this);
            }
            set {
                ((SetAutoLoadMoreEnabled)Module.Invoke.Invoke(667))(this, value);
            }
        }
        public Item99[] items
        {
            get {
                return ((GetItems)Module.Invoke.Invoke(668))(this);
            }
            set {
                ((SetItems)Module.Invoke.Invoke(669))(this, value);
            }
        }
        public bool more_available
        {
            get {
                // more_available and next_max_id are stored independently, so a true flag with a
                // null next_max_id, or the reverse, is not prevented here.
                return ((GetMoreAvailable)Module.Invoke.Invoke(670))(this);
            }
            set {
                ((SetMoreAvailable)Module.Invoke.Invoke(671))(this, value);
            }
        }
        public string next_max_id
        {
            get {
                return ((GetNextMaxId)Module.Invoke.Invoke(672))(this);
            }
            set {
                ((SetNextMaxId)Module.Invoke.Invoke(673))(this, value);
            }
        }
        private delegate string GetStatus(Rootobject99 owner);
        private delegate void SetStatus(Rootobject99 owner, string value);
        private delegate int GetNumResults(Rootobject99 owner);
        private delegate void SetNumResults(Rootobject99 owner, int value);
        private delegate bool GetAutoLoadMoreEnabled(Rootobject99 owner);
        private delegate void SetAutoLoadMoreEnabled(Rootobject99 owner, bool value);
        /// <summary>
        /// Returns the array itself, so callers share it with whatever the delegate holds.
        /// </summary>
        private delegate Item99[] GetItems(Rootobject99 owner);
        private delegate void SetItems(Rootobject99 owner, Item99[] value);
        private delegate bool GetMoreAvailable(Rootobject99 owner);
        private delegate void SetMoreAvailable(Rootobject99 owner, bool value);
        private delegate string GetNextMaxId(Rootobject99 owner);
        private delegate void SetNextMaxId(Rootobject99 owner, string value);
    }
}
