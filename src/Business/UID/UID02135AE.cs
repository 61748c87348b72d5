/*
 * Holds one item record whose first ten properties carry AttributeMapping attributes tying them to
 * same-named columns of the PARTBLM table. The remaining properties (status and activity codes,
 * P_DATA, a Wxf object, six security codes, a security right and add/change audit fields) have no
 * mapping attribute. Every property except PK_DATA is a plain get/set over a private field with no
 * checks. PK_DATA is recomputed from ITEM_NO on each read, so it always follows the current item
 * number.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Exceptions;

namespace Ixlelin.UserPanel {
    public class UID02135AE : EntityObject {   
        /// <summary>
        /// String fields start as "" so getters return empty text rather than null on a new
        /// instance; the setters store whatever is passed, null included.
        /// </summary>
        private string _ITEM_NO = "";
        private string _ITEM_NAME01 = "";
        private string _ITEM_NAME02 = "";
        private string _ITEM_NAME05 = "";
        private string _ITEM_ABBR_NAME = "";
        private string _ITEM_ALIAS_NAME = "";
        private string _UOM_CODE = "";
        private string _MBC_CODE = "";
        /// <summary>
        /// PKG_ORD is decimal and LEAD_TM is int, both starting at 0 until assigned.
        /// </summary>
        private decimal _PKG_ORD = 0;
        private int _LEAD_TM = 0;
        /// <summary>
        /// A public field rather than a property, created empty per instance, so it is non-null
        /// unless a caller replaces it; it has no mapping attribute.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();
        private string _DATA_ATVT_CODE ="" ;
        /// <summary>
        /// Unlike the other string fields, the data status starts as "Unproven" rather than empty.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";
        private string _ATVT_CODE = "";
        private string _P_DATA = "";
        /// <summary>
        /// Each entity gets its own Wxf instance, so Wxf is non-null until the setter replaces it.
        /// </summary>
        private Wxf _Wxf = new Wxf();
        private string _USECURITY_CODE1 = "";
        private string _USECURITY_CODE2 = "";
        private string _USECURITY_CODE3 = "";
        private string _USECURITY_CODE4 = "";
        private string _USECURITY_CODE5 = "";
        private string _USECURITY_CODE6 = "";
        /// <summary>
        /// The security right defaults to 50, not 0, and the setter accepts any Int32 value.
        /// </summary>
        private Int32 _USECURITY_RIGHT = 50;
        private string _UZADD_DATE = "";
        private string _UZADD_USER = "";
        private string _UZCHG_DATE = "";
        private string _UZCHG_USER = "";
       
        #region "Get/Set"    
        /// <summary>
        /// TableName and ColumnName repeat the property name; renaming a property does not change
        /// the column it maps to, but editing the attribute does.
        /// </summary>
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
        public string ITEM_NO {
            get {
                return _ITEM_NO;
            }
            set {
                _ITEM_NO = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
        public string ITEM_NAME01 {
            get {
                return _ITEM_NAME01;
            }
            set {
                _ITEM_NAME01 = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
        public string ITEM_NAME02 {
            get {
                return _ITEM_NAME02;
            }
            set {
                _ITEM_NAME02 = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME05")]
        public string ITEM_NAME05 {
            get {
                return _ITEM_NAME05;
            }
            set {
                _ITEM_NAME05 = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ABBR_NAME")]
        public string ITEM_ABBR_NAME {
            get {
                return _ITEM_ABBR_NAME;
            }
            set {
                _ITEM_ABBR_NAME = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_ALIAS_NAME")]
        public string ITEM_ALIAS_NAME {
            get {
                return _ITEM_ALIAS_NAME;
            }
            set {
                _ITEM_ALIAS_NAME = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
        public string UOM_CODE {
            get {
                return _UOM_CODE;
            }
            set {
                _UOM_CODE = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "MBC_CODE")]
        public string MBC_CODE {
            get {
                return _MBC_CODE;
            }
            set {
                _MBC_CODE = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "PKG_ORD")]
        public decimal PKG_ORD {
            get {
                return _PKG_ORD;
            }
            set {
                _PKG_ORD = value;
            }
        }
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "LEAD_TM")]
        public int LEAD_TM {
            get {
                return _LEAD_TM;
            }
            set {
                _LEAD_TM = value;
            }
        }
        /// <summary>
        /// From here down the properties carry no AttributeMapping, so whatever reads those
        /// attributes does not see them as PARTBLM columns.
        /// </summary>
        public string DATA_STATUS_CODE {
            get {
                return _DATA_STATUS_CODE;
            }
            set {
                _DATA_STATUS_CODE = value;
            }
        }
        public string DATA_ATVT_CODE {
            get {
                return _DATA_ATVT_CODE;
            }
            set {
                _DATA_ATVT_CODE = value;
            }
        }
        public string ATVT_CODE{
			get{
				return _ATVT_CODE;
			}
			set{
				_ATVT_CODE = value;
			}
		}
		public string P_DATA{
			get{
				return _P_DATA;
			}
			set{
				_P_DATA = value;
			}
		}
		public Wxf Wxf {
            get {
                return _Wxf;
            }
            set {
                _Wxf = value;
            }
        }
        /// <summary>
        /// Read-only and derived: with ITEM_NO "A1" the getter passes "ITEM_NO=A1" to
        /// ZZGeneral.Base64Encoder, and with an empty ITEM_NO it passes "ITEM_NO=". Nothing is
        /// cached, so each read reflects the ITEM_NO of that moment.
        /// </summary>
        public string PK_DATA {
            get {
                return Ixlelin.Framework.Util.ZZGeneral.Base64Encoder("ITEM_NO=" + ITEM_NO);
            }
        }
        /// <summary>
        /// Six security code slots with identical behaviour; none is checked against the others or
        /// against USECURITY_RIGHT.
        /// </summary>
        public string USECURITY_CODE1{
			get{
				return _USECURITY_CODE1;
			}
			set{
				_USECURITY_CODE1 = value;
			}
		}
		public string USECURITY_CODE2{
			get{
				return _USECURITY_CODE2;
			}
			set{
				_USECURITY_CODE2 = value;
			}
		}
		public string USECURITY_CODE3{
			get{
				return _USECURITY_CODE3;
			}
			set{
				_USECURITY_CODE3 = value;
			}
		}
		public string USECURITY_CODE4{
			get{
				return _USECURITY_CODE4;
			}
			set{
				_USECURITY_CODE4 = value;
			}
		}
		public string USECURITY_CODE5{
			get{
				return _USECURITY_CODE5;
			}
			set{
				_USECURITY_CODE5 = value;
			}
		}
		public string USECURITY_CODE6{
			get{
				return _USECURITY_CODE6;
			}
			set{
				_USECURITY_CODE6 = value;
			}
		}
		public Int32 USECURITY_RIGHT{
			get{
				return _USECURITY_RIGHT;
			}
			set{
				_USECURITY_RIGHT = value;
			}
		}
		/// <summary>
		/// Audit dates are kept as strings, so no format is parsed or enforced here; callers decide
		/// the date layout.
		/// </summary>
		public string UZADD_DATE{
			get{
				return _UZADD_DATE;
			}
			set{
				_UZADD_DATE = value;
			}
		}
		public string UZADD_USER{
			get{
				return _UZADD_USER;
			}
			set{
				_UZADD_USER = value;
			}
		}
		public string UZCHG_DATE{
			get{
				return _UZCHG_DATE;
			}
			set{
				_UZCHG_DATE = value;
			}
		}
		public string UZCHG_USER{
			get{
				return _UZCHG_USER;
			}
			set{
				_UZCHG_USER = value;
			}
		}
		#endregion
    }
}
