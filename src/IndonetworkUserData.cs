/*
 * Describes one user record as a flat set of settable fields: text such as about, name, lang,
 * phone and verification status; several true/false flags; an integer id; an array of images; an
 * untyped locations value; and a showroom address. Property names are lowercase with underscores
 * and do not match their backing fields' names, so code that maps members by name depends on the
 * public spelling. There is no constructor, so strings, the array, locations and the address start
 * null, every flag starts false and id starts 0 until assigned.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class IndonetworkUserData
    {
        public string about
        {
            [DebuggerNonUserCode]
            get
            {
                return this._about;
            }
            [DebuggerNonUserCode]
            set
            {
                this._about = value;
            }
        }

        public bool anonymous
        {
            [DebuggerNonUserCode]
            get
            {
                return this._anonymous;
            }
            [DebuggerNonUserCode]
            set
            {
                this._anonymous = value;
            }
        }

        /// <summary>
        /// has_phone is kept apart from phone; nothing here ties them together, so has_phone can be
        /// true while phone is null or empty, and the reverse.
        /// </summary>
        public bool has_phone
        {
            [DebuggerNonUserCode]
            get
            {
                return this._hasPhone;
            }
            [DebuggerNonUserCode]
            set
            {
                this._hasPhone = value;
            }
        }

        /// <summary>
        /// Starts at 0 when never assigned, so a 0 id cannot be told apart from a record whose id
        /// was never set.
        /// </summary>
        public int id
        {
            [DebuggerNonUserCode]
            get
            {
                return this._id;
            }
            [DebuggerNonUserCode]
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// May be null or an empty array; a caller that loops over images must handle both before
        /// indexing.
        /// </summary>
        public IndonetworkUserImages[] images
        {
            [DebuggerNonUserCode]
            get
            {
                return this._images;
            }
            [DebuggerNonUserCode]
            set
            {
                this._images = value;
            }
        }

        public bool is_banned
        {
            [DebuggerNonUserCode]
            get
            {
                return this._isBanned;
            }
            [DebuggerNonUserCode]
            set
            {
                this._isBanned = value;
            }
        }

        public bool is_business
        {
            [DebuggerNonUserCode]
            get
            {
                return this._isBusiness;
            }
            [DebuggerNonUserCode]
            set
            {
                this._isBusiness = value;
            }
        }

        /// <summary>
        /// A separate flag from has_phone, so a record can report having a phone that is not
        /// visible; both default to false.
        /// </summary>
        public bool is_phone_visible
        {
            [DebuggerNonUserCode]
            get
            {
                return this._isPhoneVisible;
            }
            [DebuggerNonUserCode]
            set
            {
                this._isPhoneVisible = value;
            }
        }

        public string lang
        {
            [DebuggerNonUserCode]
            get
            {
                return this._lang;
            }
            [DebuggerNonUserCode]
            set
            {
                this._lang = value;
            }
        }

        /// <summary>
        /// Typed as object, so it holds whatever value is assigned and any reader must check its
        /// runtime type before use.
        /// </summary>
        public object locations
        {
            [DebuggerNonUserCode]
            get
            {
                return this._locations;
            }
            [DebuggerNonUserCode]
            set
            {
                this._locations = value;
            }
        }

        public string name
        {
            [DebuggerNonUserCode]
            get
            {
                return this._name;
            }
            [DebuggerNonUserCode]
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Kept apart from name, so name_provided can be false while name still holds text, or true
        /// while name is null.
        /// </summary>
        public bool name_provided
        {
            [DebuggerNonUserCode]
            get
            {
                return this._nameProvided;
            }
            [DebuggerNonUserCode]
            set
            {
                this._nameProvided = value;
            }
        }

        public string phone
        {
            [DebuggerNonUserCode]
            get
            {
                return this._phone;
            }
            [DebuggerNonUserCode]
            set
            {
                this._phone = value;
            }
        }

        /// <summary>
        /// Null unless set, so a reader must check it before reaching any member of the address.
        /// </summary>
        public IndonetworkShowroomAddress showroom_address
        {
            [DebuggerNonUserCode]
            get
            {
                return this._showroomAddress;
            }
            [DebuggerNonUserCode]
            set
            {
                this._showroomAddress = value;
            }
        }

        /// <summary>
        /// A free-form string; this class defines no fixed set of allowed values, so comparisons
        /// against it rely on exact text.
        /// </summary>
        public string verification_status
        {
            [DebuggerNonUserCode]
            get
            {
                return this._verificationStatus;
            }
            [DebuggerNonUserCode]
            set
            {
                this._verificationStatus = value;
            }
        }

        /// <summary>
        /// DebuggerBrowsable Never on each backing field hides it from debugger windows, leaving
        /// only the public property visible, and the private names here differ from the public
        /// ones.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _about;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _anonymous;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserImages[] _images;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBanned;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBusiness;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _locations;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _nameProvided;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkShowroomAddress _showroomAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verificationStatus;
    }
}
