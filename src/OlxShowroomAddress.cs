#pragma warning disable 1591

namespace Obsalin
{
    
    public class OlxShowroomAddress
    {
        
        private string _pincode;
        
        private string _addressLine1;
        
        private string _addressLine2;
        
        private string _locality;
        
        private string _city;
        
        private string _state;
        
        /// <summary>
        /// Coordinates are kept as text, so callers must parse them before any numeric use; a null
        /// or unparsable value is stored unchanged.
        /// </summary>
        private string _latitude;
        
        private string _longitude;
        
        /// <summary>
        /// Only this property starts with a capital letter while the others stay lowercase, so
        /// anything that matches these members by name needs this exact spelling.
        /// </summary>
        public string Pincode
        {
            get
            {
                return this._pincode;
            }
            set
            {
                this._pincode = value;
            }
        }
        
        public string addressLine1
        {
            get
            {
                return this._addressLine1;
            }
            set
            {
                this._addressLine1 = value;
            }
        }
        
        public string addressLine2
        {
            get
            {
                return this._addressLine2;
            }
            set
            {
                this._addressLine2 = value;
            }
        }
        
        public string locality
        {
            get
            {
                return this._locality;
            }
            set
            {
                this._locality = value;
            }
        }
        
        public string city
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }
        
        public string state
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }
        
        public string latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
            }
        }
        
        public string longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }
    }
}
#pragma warning restore 1591
