/*
 * Describes one user image by external id, height, numeric id and url, with each property storing
 * its value unchanged in a private field. OlxUserData holds these in its images array.
 */
#pragma warning disable 1591

namespace Obsalin
{
    
    public class OlxUserImages
    {
        
        private string _externalId;
        
        /// <summary>
        /// Only the height is kept, with no width, and it is not checked, so zero or negative
        /// values are stored as given.
        /// </summary>
        private int _height;
        
        private long _id;
        
        private string _url;
        
        public string external_id
        {
            get
            {
                return this._externalId;
            }
            set
            {
                this._externalId = value;
            }
        }
        
        public int height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }
        
        public long id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        
        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }
    }
}
#pragma warning restore 1591
