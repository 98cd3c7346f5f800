/*
 * Holds the program's adjustable options in one mutable object: text settings for phone formatting
 * and filtering, a login name and password, a flag about keeping only phone-bearing records, three
 * minimum/maximum pairs of integer intervals, and a URL filter. Each property only reads or writes
 * its private backing field, with no validation, so any value a caller assigns, including null or
 * a reversed pair, is stored unchanged. The constructor assigns a starting value to every
 * property, so defaults live in one place.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class AppSettings
    {
        public string PhoneFormat
        {
            // DebuggerNonUserCode, used on every accessor in this class, makes the debugger step
            // over these one-line bodies instead of stopping in them.
            [DebuggerNonUserCode]
            get
            {
                return this._phoneFormat;
            }
            [DebuggerNonUserCode]
            set
            {
                this._phoneFormat = value;
            }
        }

        public string FilterPhoneInitial
        {
            [DebuggerNonUserCode]
            get
            {
                return this._filterPhoneInitial;
            }
            [DebuggerNonUserCode]
            set
            {
                this._filterPhoneInitial = value;
            }
        }

        public string Username
        {
            [DebuggerNonUserCode]
            get
            {
                return this._username;
            }
            [DebuggerNonUserCode]
            set
            {
                this._username = value;
            }
        }

        public string Password
        {
            [DebuggerNonUserCode]
            get
            {
                return this._password;
            }
            [DebuggerNonUserCode]
            set
            {
                this._password = value;
            }
        }

        /// <summary>
        /// Starts false in the constructor, so records are not limited by phone presence unless a
        /// caller turns this on.
        /// </summary>
        public bool IsSaveOnlyHasPhone
        {
            [DebuggerNonUserCode]
            get
            {
                return this._isSaveOnlyHasPhone;
            }
            [DebuggerNonUserCode]
            set
            {
                this._isSaveOnlyHasPhone = value;
            }
        }

        /// <summary>
        /// This pair and the two below share one shape: a Min and a Max stored as separate ints.
        /// Nothing in this class keeps Min at or below Max, so a consumer choosing a value between
        /// them gets exactly what was assigned, even a reversed pair.
        /// </summary>
        public int IntervalListMin
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalListMin;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalListMin = value;
            }
        }

        public int IntervalListMax
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalListMax;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalListMax = value;
            }
        }

        /// <summary>
        /// Same min/max pair shape as the list interval, with the same defaults of 1 and 5.
        /// </summary>
        public int IntervalNextPageMin
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalNextPageMin;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalNextPageMin = value;
            }
        }

        public int IntervalNextPageMax
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalNextPageMax;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalNextPageMax = value;
            }
        }

        /// <summary>
        /// The third min/max pair, also defaulting to 1 and 5.
        /// </summary>
        public int IntervalDetailMin
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalDetailMin;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalDetailMin = value;
            }
        }

        public int IntervalDetailMax
        {
            [DebuggerNonUserCode]
            get
            {
                return this._intervalDetailMax;
            }
            [DebuggerNonUserCode]
            set
            {
                this._intervalDetailMax = value;
            }
        }

        public string FilterUrls
        {
            [DebuggerNonUserCode]
            get
            {
                return this._filterUrls;
            }
            [DebuggerNonUserCode]
            set
            {
                this._filterUrls = value;
            }
        }

        /// <summary>
        /// Assigns every default through the public setters, so the backing fields and the
        /// properties agree from the start.
        /// </summary>
        public AppSettings()
        {
            // The default comes from Module1.SERT called with an empty string and a numeric
            // argument; the stored text is whatever that call returns.
            this.PhoneFormat = global::Module1.SERT("", 1732937023);

            // Takes its default from the same call as PhoneFormat, with a different numeric
            // argument.
            this.FilterPhoneInitial = global::Module1.SERT("", 1649763684);

            // The credentials start as empty strings rather than null, so string operations such
            // as length checks or comparisons work before anything is entered.
            this.Username = string.Empty;

            this.Password = string.Empty;

            this.IsSaveOnlyHasPhone = false;

            // All three interval pairs start at Min 1 and Max 5, so each begins as a valid range
            // with Min below Max.
            this.IntervalListMin = 1;

            this.IntervalListMax = 5;

            this.IntervalNextPageMin = 1;

            this.IntervalNextPageMax = 5;

            this.IntervalDetailMin = 1;

            this.IntervalDetailMax = 5;

            // Like the two phone settings, the URL filter's default is produced by Module1.SERT
            // rather than written out here.
            this.FilterUrls = global::Module1.SERT("", 1916272543);
        }

        /// <summary>
        /// DebuggerBrowsable Never, used on every backing field, hides these fields from debugger
        /// variable windows so only the public properties show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSaveOnlyHasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filterUrls;
    }
}
