/*
 * Holds a showroom address as eight string properties and exposes thirty-four static methods that
 * each return one fixed 32-character string literal. Each property is a plain get/set wrapper over
 * its own private field, with no validation, trimming or formatting, so whatever is assigned,
 * including null or empty, is read back unchanged. The static methods share no state with the
 * instance members or with each other, so they can be called in any order, with or without an
 * instance, and always give the same result.
 */
using System.Diagnostics;

namespace Obsalin {
    
    /// <summary>
    /// Instances start with every property null until set, since no constructor or initializer
    /// assigns the backing fields.
    /// </summary>
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// Hiding the backing field from the debugger's variable view stops each value from
        /// appearing twice there, once as the field and once as the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pincode;
        /// <summary>
        /// The postal code is kept as text, so leading zeros survive, and nothing checks its length
        /// or that it holds only digits.
        /// </summary>
        public string Pincode {
            get => _pincode;
            set => _pincode = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine1;
        /// <summary>
        /// Property casing differs here, lowercase unlike Pincode, so code that binds members by
        /// exact name must use these spellings as they stand.
        /// </summary>
        public string addressLine1 {
            get => _addressLine1;
            set => _addressLine1 = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine2;
        /// <summary>
        /// The second address line may stay null when unused; no getter substitutes an empty
        /// string.
        /// </summary>
        public string addressLine2 {
            get => _addressLine2;
            set => _addressLine2 = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _locality;
        /// <summary>
        /// Locality, city and state are independent fields, and nothing checks that they agree with
        /// each other or with the postal code.
        /// </summary>
        public string locality {
            get => _locality;
            set => _locality = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _city;
        public string city {
            get => _city;
            set => _city = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _state;
        public string state {
            get => _state;
            set => _state = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _latitude;
        /// <summary>
        /// Latitude is stored as a string, not a number, so no range check applies and callers must
        /// parse it themselves; a value such as "12.97" is returned exactly as given.
        /// </summary>
        public string latitude {
            get => _latitude;
            set => _latitude = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _longitude;
        /// <summary>
        /// Longitude likewise stays unparsed text, and nothing requires it to be set together with
        /// latitude.
        /// </summary>
        public string longitude {
            get => _longitude;
            set => _longitude = value;
        }
        
        /// <summary>
        /// Returns a compile-time string literal, so each call yields the same interned instance
        /// rather than building a new string.
        /// </summary>
        public static string Code01()
        {
            return "fc79cb0ee3c2749ebd242a957da732c9";
        }
        
        public static string Code02()
        {
            return "sc1bce79e9bb5fsb8e313s1a657c2e3s";
        }
        
        public static string Code03()
        {
            return "sba161dbd9d1af6602b043e60ad023e5";
        }
        
        public static string Code04()
        {
            return "sb11f15cbedda8s348c9f4d2429s3d30";
        }
        
        public static string Code05()
        {
            return "sf37a0c695ae336c3159a121c71sasa1";
        }
        
        public static string Code06()
        {
            return "e5d24108baba6f225ba8b3d9b7e3589c";
        }
        
        public static string Code07()
        {
            return "a7a0440dc575d7bef14fd6ba6ba1ce76";
        }
        
        public static string Code08()
        {
            return "s25e0900a979s31358d9c7s1b6fesbc7";
        }
        
        public static string Code09()
        {
            return "f47bf4b6fbef88e43e7f82ec17719372";
        }
        
        public static string Code10()
        {
            return "sb8daa6f92d267c4dc76c65a80628e78";
        }
        
        public static string Code11()
        {
            return "s138b70fefc1c7a218ea338sdbb4b6cb";
        }
        
        public static string Code12()
        {
            return "se65e4850fa2d16c8caf6f0ed45bb0se";
        }
        
        public static string Code13()
        {
            return "d35252a3fae45f3c9f39944e86890225";
        }
        
        public static string Code14()
        {
            return "s18794895ds7f4e94ff7cdf72c31ebsd";
        }
        
        public static string Code15()
        {
            return "s1bcabbcf5cf69f3d06bafd0d1b29d3s";
        }
        
        public static string Code16()
        {
            return "sdd93d8d3b7cd037eb957bee697ebccf";
        }
        
        public static string Code17()
        {
            return "sdb128f54sbs923s17ad16728b1sfb48";
        }
        
        public static string Code18()
        {
            return "s0f89b87cb1cd0794b34es7bca89sba4";
        }
        
        /// <summary>
        /// Like the others in this series, it takes no arguments and has no side effects; swapping
        /// one method for another changes only the literal returned.
        /// </summary>
        public static string Code19()
        {
            return "f59e4197446231a609d7ec01f9939619";
        }
        
        public static string Code20()
        {
            return "s41e45a09f6c0d58851bb6se7f254d9c";
        }
        
        public static string Code21()
        {
            return "s37s1e1cc0a6670733ec7es4289fde62";
        }
        
        public static string Code22()
        {
            return "ss7ab5053eabf81dfe2ce0e19efa01ee";
        }
        
        public static string Code23()
        {
            return "s9284b785e5ddba2d872d195bc88ebf4";
        }
        
        public static string Code24()
        {
            return "d8ff7b5e60d89b22364e68b60a59bc8f";
        }
        
        public static string Code25()
        {
            return "d1e194e69eb3bb1f475941ed6dfcd107";
        }
        
        public static string Code26()
        {
            return "sd7234f51497b6c1f01baece3d139559";
        }
        
        public static string Code27()
        {
            return "a2a8767d193c6d5d3249dfe062f859da";
        }
        
        public static string Code28()
        {
            return "b49f6d79aaa24b029f77d9a927694449";
        }
        
        public static string Code29()
        {
            return "s8cf7232fd87597279c82a32b7735377";
        }
        
        public static string Code30()
        {
            return "sa7480ac5f7192d47721ef9sd1b88s97";
        }
        
        public static string Code31()
        {
            return "a056035e8ac9fa1d1ae9dd90aad2eeb4";
        }
        
        public static string Code32()
        {
            return "e16c59b7b9e21800b24bac5b12e8ebf8";
        }
        
        public static string Code33()
        {
            return "sf02es814a30d7d70f1csd978b80bf08";
        }
        
        public static string Code34()
        {
            // Last of the thirty-four methods, each returning a different 32-character literal.
            return "c83cb7b9abccd3f79dbba07b64c64376";
        }

    }
}
