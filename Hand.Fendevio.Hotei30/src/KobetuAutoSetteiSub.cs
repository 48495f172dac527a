/*
 * Plain data holder for five coded values plus a view index, with no logic or validation. It is
 * either created empty and filled through the setters, or built in one step by the six-argument
 * constructor, which copies each argument into its property. Under the parameterless constructor
 * the two strings start as empty strings rather than null, and the byte, decimal and int values
 * start at zero.
 */
namespace Hand.Fendevio.Hotei30
{
    public class KobetuAutoSetteiSub
    {
        public KobetuAutoSetteiSub()
        {
            
        }

        /// <summary>
        /// Arguments are stored as given, so a null string passed here replaces the empty-string
        /// default.
        /// </summary>
        public KobetuAutoSetteiSub(
            byte C20_,
            byte C401_,
            decimal C1005_,
            string C1107_,
            string C1104_,
            int ViewIDX_)
        {
            C20 = C20_;
            C401 = C401_;
            C1005 = C1005_;
            C1107 = C1107_;
            C1104 = C1104_;

            this.ViewIDX = ViewIDX_;
        }
        
        private byte _C20;
        /// <summary>
        /// ０：表彰状、１：免状、９：その他
        /// </summary>
        public byte C20
        {
            get { return _C20; }
            set { _C20 = value; }
        }

        private byte _C401;
        public byte C401
        {
            get { return _C401; }
            set { _C401 = value; }
        }

        private decimal _C1005;
        public decimal C1005
        {
            get { return _C1005; }
            set { _C1005 = value; }
        }

        private string _C1107 = "";
        public string C1107
        {
            get { return _C1107; }
            set { _C1107 = value; }
        }

        private string _C1104 = "";
        public string C1104
        {
            get { return _C1104; }
            set { _C1104 = value; }
        }
        
        private int _ViewIDX;
        public int ViewIDX
        {
            get { return _ViewIDX; }
            set { _ViewIDX = value; }
        }
    }
}
