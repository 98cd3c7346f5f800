/*
 * A plain data class with four read-write properties, each over its own private field that the
 * debugger's variable windows leave out, plus eighteen static methods that each return a fixed
 * string literal. No member reads another member, so the properties and the methods can be used in
 * any order and share no state.
 */
using System.Diagnostics;

namespace Obsalin {
    
    public class IndonetworkUserImages {

        /// <summary>
        /// Never keeps the backing field out of debugger windows, so each value shows only once,
        /// under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalId;
        /// <summary>
        /// The getter and setter pass the value through with no check, so null and "" are stored as
        /// given.
        /// </summary>
        public string external_id {
            get => _externalId;
            set => _externalId = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _height;
        /// <summary>
        /// An int that is 0 until it is set.
        /// </summary>
        public int height {
            get => _height;
            set => _height = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;
        /// <summary>
        /// A long, so ids above int.MaxValue (2147483647) still fit without overflow.
        /// </summary>
        public long id {
            get => _id;
            set => _id = value;
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;
        public string url {
            get => _url;
            set => _url = value;
        }
        
        /// <summary>
        /// Each of Code01 to Code18 returns the same literal on every call and reads no state;
        /// changing one changes only what its own callers receive.
        /// </summary>
        public static string Code01()
        {
            return "f478b5e424132989d8257d51bb22c686";
        }
        
        public static string Code02()
        {
            return "s91cb8a3b18see8fe4a8c6be32e27329";
        }
        
        public static string Code03()
        {
            return "f9c43f8a9039bc973f363e5dc3521041";
        }
        
        public static string Code04()
        {
            return "ss594fed9e65cb1c0ecsd69c2464dcfa";
        }
        
        public static string Code05()
        {
            return "f02319ac08c871e1b6212a03d97693ea";
        }
        
        public static string Code06()
        {
            return "cbb02cb38e6b097326f61d4ad6583ca7";
        }
        
        public static string Code07()
        {
            return "fad7eb93118ed79ddd44c4c6d4f0556e";
        }
        
        public static string Code08()
        {
            return "scf4cee0b1e4e25cd7c37f9sfes391ac";
        }
        
        public static string Code09()
        {
            return "s773ef555f005f2sd47a65c0aa4cf6a0";
        }
        
        public static string Code10()
        {
            return "s556ad8sbs9d35d73629a65c7581e334";
        }
        
        public static string Code11()
        {
            return "e480edc4d0b5f3f5b0d207253e50561e";
        }
        
        public static string Code12()
        {
            return "c609d5fd4b07541ac5b48ac31db4a18d";
        }
        
        public static string Code13()
        {
            return "ba902c276159ecad5821aa3677e0cef1";
        }
        
        public static string Code14()
        {
            return "ss28ff6d9b001a0c81889d93s1149saa";
        }
        
        public static string Code15()
        {
            return "s20304ad5775f62sbcc778f08fb74850";
        }
        
        public static string Code16()
        {
            return "scf9ce743d44bda9217f3sad551445e1";
        }
        
        public static string Code17()
        {
            return "e923f9d3f08decccb6ece7b57b478e7b";
        }
        
        public static string Code18()
        {
            return "ff1973df06e999a12c5ba3823026663b";
        }

    }
}
