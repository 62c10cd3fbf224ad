/*
 * Holds the program's configurable settings: login credentials, a phone format string, a phone
 * prefix filter, a save flag, three minimum and maximum integer pairs, and a URL filter string.
 * Each property reads and writes its own private field, with no checks or side effects. The
 * constructor fills every field with a default, so a newly built instance has no unset strings or
 * zero ranges.
 */
using Newtonsoft.Json;
using Obsalin.Shared;
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        // Phone Format
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phoneFormat;
        public string PhoneFormat { get => _phoneFormat; set => _phoneFormat = value; }


        // FilterPhoneInitial
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterPhoneInitial;
        public string FilterPhoneInitial { get => _filterPhoneInitial; set => _filterPhoneInitial = value; }


        // Username
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username;
        public string Username { get => _username; set => _username = value; }


        // Password
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password;
        public string Password { get => _password; set => _password = value; }

        
        // Is Save Only Has Phone
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSaveOnlyHasPhone;
        public bool IsSaveOnlyHasPhone { 
            get => _isSaveOnlyHasPhone; 
            set => _isSaveOnlyHasPhone = value;
        }


        /// <summary>
        /// The three Min and Max pairs are stored as separate integers. Nothing here checks that
        /// Min is at most Max or that values are positive, so code that reads a pair must handle a
        /// swapped or negative pair itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMin;
        public int IntervalListMin { get => _intervalListMin; set => _intervalListMin = value; }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMax;
        public int IntervalListMax { get => _intervalListMax; set => _intervalListMax = value; }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMin;
        public int IntervalNextPageMin { get => _intervalNextPageMin; set => _intervalNextPageMin = value; }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMax;
        public int IntervalNextPageMax { get => _intervalNextPageMax; set => _intervalNextPageMax = value; }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMin;
        public int IntervalDetailMin { get => _intervalDetailMin; set => _intervalDetailMin = value; }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMax;
        public int IntervalDetailMax { get => _intervalDetailMax; set => _intervalDetailMax = value; }

        // FilterUrls
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterUrls;
        public string FilterUrls { get => _filterUrls; set => _filterUrls = value; }

        /// <summary>
        /// The defaults are empty credentials, a false flag and the range 1 to 5 for each pair.
        /// </summary>
        public AppSettings()
        {
            Username = "";
            Password = "";
            // The default strings come from Module1.SERT, called with a string and an integer.
            // Each property holds whatever that call returns.
            PhoneFormat = Module1.SERT("ዛዧዽዼዠከዃዧዺይዩከአኣኰኺኡ", 1735856776);
            FilterPhoneInitial = Module1.SERT("\uD8FF", 1362614471);
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            // FilterUrls gets its default the same way, from Module1.SERT.
            FilterUrls = Module1.SERT("", 339273300);
        }
    }
}
