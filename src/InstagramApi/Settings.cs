using Newtonsoft.Json;

namespace InstagramApi
{
    /// <summary>
    /// The reply envelope for the settings request. Callers must check user for null, because a
    /// reply without a user object leaves it unset.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Reply status as text. No value is checked here.
        /// </summary>
        private string _status;
        private SettingsUser _user;

        public string status
        {
            get
            {
                try
                {
                    return _status;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _status = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// This is replaced whole on deserialization. It is null if the JSON omits "user" or sends
        /// null.
        /// </summary>
        public SettingsUser user
        {
            get
            {
                try
                {
                    return _user;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _user = value;
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
