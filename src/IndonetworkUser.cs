/*
 * Holds one IndonetworkUserData in its data property, which stays null until a caller assigns it;
 * the class adds no logic beyond that getter and setter.
 */
namespace Obsalin
{
    using System.Diagnostics;

    public class IndonetworkUser
    {
        public IndonetworkUserData data
        {
            [DebuggerNonUserCode]
            get
            {
                return this._data;
            }
            [DebuggerNonUserCode]
            set
            {
                this._data = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserData _data;
    }
}
