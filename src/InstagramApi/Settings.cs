/*
 * Pairs a status string with a nested SettingsUser object, and both properties are plain storage.
 * The user property stays null until something assigns it, so callers should check it before
 * reading its members.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class Settings
    {
        private string _status;
        private SettingsUser _user;

        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public SettingsUser user
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }
    }
}
