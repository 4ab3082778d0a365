/*
 * Models one item row and keeps several numeric fields twice: as a number and as a text copy in
 * the *_STRVAL properties, formatted for LANGUAGE. SynStringVal2Number parses the text copies into
 * the numbers, and SynNumber2StringVal formats the numbers back, both through NumberUtil from
 * TN.ComLib, so LANGUAGE should be set before either call. The constructor gives most string
 * fields "" and numbers 0. IMAGE, the dimension fields, the *_STRVAL strings and the provider and
 * group fields are left at null or 0. RequiredFields and NotShow return property name lists
 * separated by semicolons, and Copy returns a field-by-field duplicate.
 */
using TN.ComLib;
namespace INV.Model
{
    /// <summary>
    ///Bean Class cho bảng Table INV_ITEMS
    /// </summary>
    public class ITEMS
    {
        #region Constructor
        /// <summary>
        /// Sets the backing fields behind the explicit getters to "" or 0, so those getters never
        /// return null on a new object; the auto-properties are left untouched except ID.
        /// </summary>
        public ITEMS()
        {
            m_strTN_DB = "";
			m_strITEM_CODE = "";
			m_strITEM_NAME = "";
			m_strITEM_NAME_NOSIGN = "";
			m_strUPDATED = "";
			m_strDESCRIPTN = "";
			m_strUNIT_STOCK = "";
			m_strUNIT_SALE = "";
			m_decBASE_PRICE = 0;
			m_nSTATUS = 0;
			m_nCAT_CODE = 0;
			m_nFACTORY_CODE = 0;
			// DEVICE_CODE is a string, so it starts as "" rather than 0.
			m_strDEVICE_CODE = "";
			m_strCAT_NAME = "";
			m_strFACTORY_NAME = "";
			m_strDEVICE_NAME = "";
			m_strMODEL_NAME = "";
			m_nMODEL_CODE = 0;
			m_strBARCODE = "";
			m_nQUANTITY_MIN = 0;
			m_nQUANTITY_MAX = 0;
			m_strMANUFACTURER_DATE = "";
			m_nEXPIRY_DATE = 0;
			m_nEXPIRY_DATE_TYPE = 0;
			this.ID = 0;
	    }
		#endregion

        /// <summary>
        /// ID is a decimal auto-property with no backing field; the constructor sets it to 0, which
        /// is also its default.
        /// </summary>
        public decimal ID { get; set; }
        #region Private Variable and Public get,set
		
		private string m_strTN_DB;
		public string TN_DB
		{
			get { return m_strTN_DB;  }
			set { m_strTN_DB=value;}
		}
				
		private string m_strITEM_CODE;
		public string ITEM_CODE
		{
			get { return m_strITEM_CODE;  }
			set { m_strITEM_CODE=value;}
		}
				
		private string m_strITEM_NAME;
		public string ITEM_NAME
		{
			get { return m_strITEM_NAME;  }
			set { m_strITEM_NAME=value;}
		}
				
		private string m_strITEM_NAME_NOSIGN;
		public string ITEM_NAME_NOSIGN
		{
			get { return m_strITEM_NAME_NOSIGN;  }
			set { m_strITEM_NAME_NOSIGN=value;}
		}
				
		private string m_strUPDATED;
		public string UPDATED
		{
			get { return m_strUPDATED;  }
			set { m_strUPDATED=value;}
		}
				
		private string m_strDESCRIPTN;
		public string DESCRIPTN
		{
			get { return m_strDESCRIPTN;  }
			set { m_strDESCRIPTN=value;}
		}
				
		private string m_strUNIT_STOCK;
		public string UNIT_STOCK
		{
			get { return m_strUNIT_STOCK;  }
			set { m_strUNIT_STOCK=value;}
		}
				
		private string m_strUNIT_SALE;
		public string UNIT_SALE
		{
			get { return m_strUNIT_SALE;  }
			set { m_strUNIT_SALE=value;}
		}
				
		private decimal m_decBASE_PRICE;
		public decimal BASE_PRICE
		{
			get { return m_decBASE_PRICE;  }
			set { m_decBASE_PRICE=value;}
		}
				
		private string m_strBASE_PRICE;
        /// <summary>
        /// Text form of BASE_PRICE. It is not linked to the number automatically and only changes
        /// BASE_PRICE when SynStringVal2Number runs and this text is non-empty.
        /// </summary>
        public string BASE_PRICE_STRVAL { get; set; }
				
		private int m_nSTATUS;
		public int STATUS
		{
			get { return m_nSTATUS;  }
			set { m_nSTATUS=value;}
		}
				
		private int m_nCAT_CODE;
		public int CAT_CODE
		{
			get { return m_nCAT_CODE;  }
			set { m_nCAT_CODE=value;}
		}
				
		private int m_nFACTORY_CODE;
		public int FACTORY_CODE
		{
			get { return m_nFACTORY_CODE;  }
			set { m_nFACTORY_CODE=value;}
		}
				
		private string m_strDEVICE_CODE;
		public string DEVICE_CODE
		{
			get { return m_strDEVICE_CODE;  }
			set { m_strDEVICE_CODE=value;}
		}
				
        
		private int m_nMODEL_CODE;
		public int MODEL_CODE
		{
			get { return m_nMODEL_CODE;  }
			set { m_nMODEL_CODE=value;}
		}
		
		private string m_strCAT_NAME;
		public string CAT_NAME
		{
			get { return m_strCAT_NAME;  }
			set { m_strCAT_NAME=value;}
		}
				
		private string m_strFACTORY_NAME;
		public string FACTORY_NAME
		{
			get { return m_strFACTORY_NAME;  }
			set { m_strFACTORY_NAME=value;}
		}
				
		private string m_strDEVICE_NAME;
		public string DEVICE_NAME
		{
			get { return m_strDEVICE_NAME;  }
			set { m_strDEVICE_NAME=value;}
		}
				
		private string m_strMODEL_NAME;
		public string MODEL_NAME
		{
			get { return m_strMODEL_NAME;  }
			set { m_strMODEL_NAME=value;}
		}
				
		
		
		private string m_strBARCODE;
		public string BARCODE
		{
			get { return m_strBARCODE;  }
			set { m_strBARCODE=value;}
		}
				
		/// <summary>
		/// QUANTITY_MIN and QUANTITY_MAX are floats, while parsing yields decimals, so assigned
		/// values keep only about seven significant digits; for example, 12345678.9 is stored as
		/// 12345679.
		/// </summary>
		private float m_nQUANTITY_MIN;
		public float QUANTITY_MIN
		{
			get { return m_nQUANTITY_MIN;  }
			set { m_nQUANTITY_MIN=value;}
		}
		private string m_strQUANTITY_MIN;
        public string QUANTITY_MIN_STRVAL { get; set; }
				
		private float m_nQUANTITY_MAX;
		public float QUANTITY_MAX
		{
			get { return m_nQUANTITY_MAX;  }
			set { m_nQUANTITY_MAX=value;}
		}
		private string m_strQUANTITY_MAX;
        public string QUANTITY_MAX_STRVAL { get; set; }
				
		private string m_strMANUFACTURER_DATE;
		public string MANUFACTURER_DATE
		{
			get { return m_strMANUFACTURER_DATE;  }
			set { m_strMANUFACTURER_DATE=value;}
		}
				
		private int m_nEXPIRY_DATE;
		public int EXPIRY_DATE
		{
			get { return m_nEXPIRY_DATE;  }
			set { m_nEXPIRY_DATE=value;}
		}
				
		private int m_nEXPIRY_DATE_TYPE;
		public int EXPIRY_DATE_TYPE
		{
			get { return m_nEXPIRY_DATE_TYPE;  }
			set { m_nEXPIRY_DATE_TYPE=value;}
		}

        public string IMAGE { get; set; }

        /// <summary>
        /// Each dimension has a decimal and a *_STRVAL text twin. The constructor sets neither, so
        /// the texts start null and the numbers 0 until a caller or SynNumber2StringVal fills them.
        /// </summary>
        public decimal WEIGHT { get; set; }
        public string WEIGHT_STRVAL { get; set; }
        public decimal VOLUME { get; set; }
        public string VOLUME_STRVAL { get; set; }
        public string SPECIFICATION { get; set; }
        public decimal THICKNESS { get; set; }
        public string THICKNESS_STRVAL { get; set; }
        public decimal HEIGHT { get; set; }
        public string HEIGHT_STRVAL { get; set; }
        public decimal WIDTH { get; set; }
        public string WIDTH_STRVAL { get; set; }
        public decimal LENGTH { get; set; }
        public string LENGTH_STRVAL { get; set; }
        public string COLOR { get; set; }

        /// <summary>
        /// Chuỗi thể hiện tên ngôn ngữ: vi: viết, en: tiếng anh
        /// </summary>
        public string LANGUAGE { get; set; }

        public string PROVIDER_CODE { set; get; }
        public string PROVIDER_NAME { set; get; }
        public string PRICE_BY { set; get; }
        public decimal PRICE_BY_VALUE { set; get; }
        public string ITEM_TYPE_GROUP { set; get; }
        public string ITEM_TYPE_GROUP_NAME { set; get; }
        public string MADEIN_ID { set; get; }
        public string MADEIN_NAME { set; get; }
        public string BARCODE_TYPE { set; get; }
        #endregion

        #region toString
        /// <summary>
        /// Returns the table name literal, the same for every instance, not a summary of field
        /// values.
        /// </summary>
        public override string ToString()
        {
            return "INV_ITEMS";
        }
        #endregion
        #region synStringVal2Number
        /// <summary>
        /// Parses each non-empty *_STRVAL with LANGUAGE and overwrites its number. A null or ""
        /// text leaves its number unchanged, so a form that sends only BASE_PRICE_STRVAL changes
        /// only BASE_PRICE. The two quantity results are cast from decimal down to float. How
        /// malformed text is handled is up to NumberUtil.ToNumber.
        /// </summary>
        public void SynStringVal2Number()
        {
            if (!string.IsNullOrEmpty(BASE_PRICE_STRVAL))
            {
                BASE_PRICE = NumberUtil.ToNumber(BASE_PRICE_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(HEIGHT_STRVAL))
            {
                HEIGHT = NumberUtil.ToNumber(HEIGHT_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(WIDTH_STRVAL))
            {
                WIDTH = NumberUtil.ToNumber(WIDTH_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(QUANTITY_MAX_STRVAL))
            {
                QUANTITY_MAX = (float)NumberUtil.ToNumber(QUANTITY_MAX_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(QUANTITY_MIN_STRVAL))
            {
                QUANTITY_MIN = (float)NumberUtil.ToNumber(QUANTITY_MIN_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(THICKNESS_STRVAL))
            {
                THICKNESS = NumberUtil.ToNumber(THICKNESS_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(VOLUME_STRVAL))
            {
                VOLUME = NumberUtil.ToNumber(VOLUME_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(WEIGHT_STRVAL))
            {
                WEIGHT = NumberUtil.ToNumber(WEIGHT_STRVAL, this.LANGUAGE);
            }
            if (!string.IsNullOrEmpty(LENGTH_STRVAL))
            {
                LENGTH = NumberUtil.ToNumber(LENGTH_STRVAL, this.LANGUAGE);
            }
        }

        /// <summary>
        /// Overwrites all nine *_STRVAL strings from their numbers, zeros included, using LANGUAGE
        /// and the given digits (default 3) and passing false as the last argument each time.
        /// QUANTITY_MIN and QUANTITY_MAX are widened from float to decimal first, and a NaN or
        /// infinite float makes that cast throw OverflowException.
        /// </summary>
        public void SynNumber2StringVal(int digits = 3)
        {
            BASE_PRICE_STRVAL = NumberUtil.ToString(this.BASE_PRICE, this.LANGUAGE, digits, false);
            HEIGHT_STRVAL = NumberUtil.ToString(this.HEIGHT, this.LANGUAGE, digits, false);
            WIDTH_STRVAL = NumberUtil.ToString(this.WIDTH, this.LANGUAGE, digits, false);
            QUANTITY_MAX_STRVAL = NumberUtil.ToString((decimal)this.QUANTITY_MAX, this.LANGUAGE, digits, false);
            QUANTITY_MIN_STRVAL = NumberUtil.ToString((decimal)this.QUANTITY_MIN, this.LANGUAGE, digits, false);
            THICKNESS_STRVAL = NumberUtil.ToString(this.THICKNESS, this.LANGUAGE, digits, false);
            VOLUME_STRVAL = NumberUtil.ToString(this.VOLUME, this.LANGUAGE, digits, false);
            WEIGHT_STRVAL = NumberUtil.ToString(this.WEIGHT, this.LANGUAGE, digits, false);
            LENGTH_STRVAL = NumberUtil.ToString(this.LENGTH, this.LANGUAGE, digits, false);
        }
        #endregion

        #region
        /// <summary>
        /// Returns the names of the properties that must be filled, ITEM_CODE and ITEM_NAME, joined
        /// by ';'. A caller has to split on ';' to get the individual names.
        /// </summary>
        public static string RequiredFields()
        {
            return "ITEM_CODE;ITEM_NAME";
        }
        /// <summary>
        /// Returns seven property names joined by ';', starting with ID and TN_DB, that are marked
        /// as not to be shown.
        /// </summary>
        public static string NotShow()
        {
            return "ID;TN_DB;UPDATED;CAT_NAME;FACTORY_NAME;DEVICE_NAME;ITEM_NAME_NOSIGN";
        }
        #endregion
        /// <summary>
        /// MemberwiseClone copies each field. Every field here is a string or a value type, and
        /// strings are immutable, so assigning a property on the copy never changes the original.
        /// </summary>
        public ITEMS Copy()
        {
            return (ITEMS)this.MemberwiseClone();
        }
    }
}
