/*
 * Wraps a single OlxUserData under data, which stays null until assigned, so readers must check it
 * before dereferencing.
 */
#pragma warning disable 1591

namespace Obsalin
{
    
    public class OlxUser
    {
        
        private OlxUserData _data;
        
        public OlxUserData data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
    }
}
#pragma warning restore 1591
