/*
 * Holds one record as a flat set of private fields, each read and written only through a matching
 * public property whose name is the field name in upper case. No accessor validates, trims or
 * converts, so whatever a caller assigns is returned unchanged. There is no declared constructor,
 * so objects are built with the default one and filled by setters in any order. Until assigned,
 * string members read as null, DateTime members as DateTime.MinValue and ID as 0, so callers that
 * need to tell unset from set must compare against those defaults.
 */
using System;
namespace Model
{
    public class GuanWenTB
    {
        #region Model
        /// <summary>
        /// Plain int backing ID; a fresh instance reports 0, which looks the same as an explicitly
        /// assigned 0.
        /// </summary>
        private int id;

        private string tongzhisbh;

        private string tongzhisdm;

        private string famingmc;

        private string fawenxlh;

        private string tongzhismc;

        private string shenqingh;

        /// <summary>
        /// DateTime is a value type, so this and the other date fields cannot hold null; an unset
        /// date reads as DateTime.MinValue rather than being absent.
        /// </summary>
        private DateTime shenqingr;

        private string guojisqh;

        private string weineibh;

        private DateTime fawenrq;

        private DateTime dafurq;

        private string qianmingxx;

        private string zhucedm;

        /// <summary>
        /// Like the other dates, kept with whatever Kind and time-of-day the caller supplied;
        /// nothing here truncates it to the date part or converts time zones.
        /// </summary>
        private DateTime xiazairq;

        private string neibubh;

        private string gongbuh;

        private DateTime gongbur;

        private DateTime jinrussr;

        private string shoucinfnd;

        private string waiguanflh;

        private string shouquanggh;

        private DateTime shouquanggr;

        /// <summary>
        /// Stored as given; the class does not check that the text is well formed or refers to
        /// anything that exists.
        /// </summary>
        private string cunchulj;

        private string createuser;

        /// <summary>
        /// Not filled in automatically on construction; it stays DateTime.MinValue unless a caller
        /// sets CREATETIME.
        /// </summary>
        private DateTime createtime;

        private string beizhu;

        /// <summary>
        /// Declared last although its property comes first; the order of declarations here has no
        /// effect on behaviour.
        /// </summary>
        private string daochuzt;

        /// <summary>
        /// The setter stores the reference as is, so assigning null clears the value and an empty
        /// string stays distinct from null.
        /// </summary>
        public string DAOCHUZT
        {
            get
            {
                return daochuzt;
            }
            set
            {
                daochuzt = value;
            }
        }

        public string BEIZHU
        {
            get
            {
                return beizhu;
            }
            set
            {
                beizhu = value;
            }
        }

        /// <summary>
        /// Example: reading CREATETIME on a new GuanWenTB() gives DateTime.MinValue, since nothing
        /// in this class assigns createtime.
        /// </summary>
        public DateTime CREATETIME
        {
            get
            {
                return createtime;
            }
            set
            {
                createtime = value;
            }
        }

        public string CREATEUSER
        {
            get
            {
                return createuser;
            }
            set
            {
                createuser = value;
            }
        }

        public string CUNCHULJ
        {
            get
            {
                return cunchulj;
            }
            set
            {
                cunchulj = value;
            }
        }

        /// <summary>
        /// Getter and setter touch only shouquanggr; changing it does not affect SHOUQUANGGH or any
        /// other member, as no property here derives from another.
        /// </summary>
        public DateTime SHOUQUANGGR
        {
            get
            {
                return shouquanggr;
            }
            set
            {
                shouquanggr = value;
            }
        }

        public string SHOUQUANGGH
        {
            get
            {
                return shouquanggh;
            }
            set
            {
                shouquanggh = value;
            }
        }

        public string WAIGUANFLH
        {
            get
            {
                return waiguanflh;
            }
            set
            {
                waiguanflh = value;
            }
        }

        public string SHOUCINFND
        {
            get
            {
                return shoucinfnd;
            }
            set
            {
                shoucinfnd = value;
            }
        }

        public DateTime JINRUSSR
        {
            get
            {
                return jinrussr;
            }
            set
            {
                jinrussr = value;
            }
        }

        public DateTime GONGBUR
        {
            get
            {
                return gongbur;
            }
            set
            {
                gongbur = value;
            }
        }

        public string GONGBUH
        {
            get
            {
                return gongbuh;
            }
            set
            {
                gongbuh = value;
            }
        }

        public string NEIBUBH
        {
            get
            {
                return neibubh;
            }
            set
            {
                neibubh = value;
            }
        }

        /// <summary>
        /// Setting a date property twice simply overwrites the earlier value; no history or change
        /// flag is kept.
        /// </summary>
        public DateTime XIAZAIRQ
        {
            get
            {
                return xiazairq;
            }
            set
            {
                xiazairq = value;
            }
        }

        public string ZHUCEDM
        {
            get
            {
                return zhucedm;
            }
            set
            {
                zhucedm = value;
            }
        }

        public string QIANMINGXX
        {
            get
            {
                return qianmingxx;
            }
            set
            {
                qianmingxx = value;
            }
        }

        public DateTime DAFURQ
        {
            get
            {
                return dafurq;
            }
            set
            {
                dafurq = value;
            }
        }

        public DateTime FAWENRQ
        {
            get
            {
                return fawenrq;
            }
            set
            {
                fawenrq = value;
            }
        }

        public string WEINEIBH
        {
            get
            {
                return weineibh;
            }
            set
            {
                weineibh = value;
            }
        }

        public string GUOJISQH
        {
            get
            {
                return guojisqh;
            }
            set
            {
                guojisqh = value;
            }
        }

        public DateTime SHENQINGR
        {
            get
            {
                return shenqingr;
            }
            set
            {
                shenqingr = value;
            }
        }

        /// <summary>
        /// Strings are immutable, so the stored value cannot be altered by the caller after
        /// assignment; only a new set replaces it.
        /// </summary>
        public string SHENQINGH
        {
            get
            {
                return shenqingh;
            }
            set
            {
                shenqingh = value;
            }
        }

        public string TONGZHISMC
        {
            get
            {
                return tongzhismc;
            }
            set
            {
                tongzhismc = value;
            }
        }

        public string FAWENXLH
        {
            get
            {
                return fawenxlh;
            }
            set
            {
                fawenxlh = value;
            }
        }

        public string FAMINGMC
        {
            get
            {
                return famingmc;
            }
            set
            {
                famingmc = value;
            }
        }

        public string TONGZHISDM
        {
            get
            {
                return tongzhisdm;
            }
            set
            {
                tongzhisdm = value;
            }
        }

        public string TONGZHISBH
        {
            get
            {
                return tongzhisbh;
            }
            set
            {
                tongzhisbh = value;
            }
        }

        /// <summary>
        /// ID has no uniqueness or positivity check; negative or duplicate values are accepted and
        /// kept.
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        #endregion Model
    }
}
