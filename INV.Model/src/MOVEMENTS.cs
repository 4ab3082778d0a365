using System;
using TN.ComLib;

namespace INV.Model
{
	/// <summary>
	/// Model của bảng @INV_MOVEMENTS
	/// </summary>
	public class MOVEMENTS
	{
		public MOVEMENTS()
		{
		}
		/// <summary>
		/// ID
		/// </summary>
		public decimal ID { get; set; }
		/// <summary>
		/// Số chứng từ
		/// </summary>
		public string MVMNT_REF { get; set; }
		/// <summary>
		/// Dòng hạch toán
		/// </summary>
		public string MVMNT_LINE { get; set; }

		/// <summary>
		///  Mã kho
		/// </summary>
		public string LOC_CODE { get; set; }

		/// <summary>
		/// Mã hàng hóa
		/// </summary>
		public string ITEM_CODE { get; set; }
		/// <summary>
		/// Tên hàng hóa
		/// </summary>
		public string ITEM_NAME { get; set; }

		/// <summary>
		/// Ngày tạo chứng từ
		/// </summary>
		public string MVMNT_DATE { get; set; }

		/// <summary>
		/// Số thứ tự dòng hạch toán
		/// </summary>
		public int SEQUENCE { get; set; }

		/// <summary>
		/// Trạng thái chứng từ
		/// </summary>
		public string STATUS { get; set; }

		/// <summary>
		/// Số đợt nhận hàng
		/// </summary>
		public string BATCH_NO { get; set; }

		/// <summary>
		/// Dòng đợt nhận hàng
		/// </summary>
		public string BATCH_LINE { get; set; }

		/// <summary>
		/// Số chứng từ PNK
		/// </summary>
		public string RECPT_REF { get; set; }

		/// <summary>
		/// Số lượng
		/// </summary>
		public float QUANTITY { get; set; }

		/// <summary>
		/// Số lượng
		/// </summary>
		public string QUANTITY_STRVAL { get; set; }

		/// <summary>
		/// Giá trị theo giá chuẩn
		/// </summary>
		public decimal STD_VALUE { get; set; }

		/// <summary>
		/// Giá trị theo giá Latest
		/// </summary>
		public decimal LAT_VALUE { get; set; }

		/// <summary>
		/// Giá trị theo giá trung bình
		/// </summary>
		public decimal AVE_VALUE { get; set; }

		/// <summary>
		/// Giá trị theo giá thanh toán
		/// </summary>
		public decimal PAY_VALUE { get; set; }

		/// <summary>
		/// Giá trị theo giá chuẩn
		/// </summary>
		public string STD_VALUE_STRVAL { get; set; }

		/// <summary>
		/// Giá trị theo giá Latest
		/// </summary>
		public string LAT_VALUE_STRVAL { get; set; }

		/// <summary>
		/// Giá trị theo giá trung bình
		/// </summary>
		public string AVE_VALUE_STRVAL { get; set; }

		/// <summary>
		/// Giá trị theo giá thanh toán
		/// </summary>
		public string PAY_VALUE_STRVAL { get; set; }


		/// <summary>
		///  Kỳ thanh toán đối với chứng từ thanh toán
		/// </summary>
		public int PERIOD { get; set; }


		/// <summary>
		/// Mã đơn vị hàng hóa
		/// </summary>
		public string UNITS { get; set; }

		/// <summary>
		/// Loại giao dịch
		/// </summary>
		public string MVMNT_TYPE { get; set; }

		/// <summary>
		/// Mã tài khoản
		/// </summary>
		public string ACCNT_CODE { get; set; }

		/// <summary>
		/// giá vốn bình quân tại thời điểm giao dịch
		/// </summary>
		public decimal BASE_PRICE { get; set; }


		/// <summary>
		/// giá bán
		/// </summary>
		public decimal SEL_PRICE { get; set; }

		/// <summary>
		/// giá vốn bình quân tại thời điểm giao dịch
		/// </summary>
		public string BASE_PRICE_STRVAL { get; set; }


		/// <summary>
		/// giá bán
		/// </summary>
		public string SEL_PRICE_STRVAL { get; set; }

		/// <summary>
		/// Mã khách hàng
		/// </summary>
		public string CUST_CODE { get; set; }
		/// <summary>
		/// Tên khách hàng
		/// </summary>
		public string CUST_NAME { get; set; }
		/// <summary>
		/// Tên kho hàng
		/// </summary>
		public string LOC_NAME { get; set; }
		/// <summary>
		/// Tên tài khoản
		/// </summary>
		public string ACCNT_NAME { get; set; }
		/// <summary>
		/// Mã TK đối trừ
		/// </summary>
		public string ACCNT1_CODE { get; set; }
		/// <summary>
		/// Tên TK đối trừ
		/// </summary>
		public string ACCNT1_NAME { get; set; }
		/// <summary>
		/// Ngày thực hiện
		/// </summary>
		public string ACT_DATE { get; set; }
		/// <summary>
		/// Giờ tạo chứng từ
		/// </summary>
		public string MVMNT_TIME { get; set; }
		/// <summary>
		/// Ghi chú
		/// </summary>
		public string NOTE { get; set; }
		/// <summary>
		/// Ngày đáo hạn thanh toán
		/// </summary>
		public string REPAYMENT_DATE { get; set; }
		/// <summary>
		/// Mã bảng giá
		/// </summary>
		public int PRICE_CODE { get; set; }
		/// <summary>
		/// Barcode
		/// </summary>
		public string BARCODE { get; set; }

		/// <summary>
		/// Giá cả chuẩn
		/// </summary>
		public decimal STD_PRICE { get; set; }
		/// <summary>
		/// Giá cả Latest
		/// </summary>
		public decimal LAT_PRICE { get; set; }
		/// <summary>
		/// Giá cả trung bình
		/// </summary>
		public decimal AVE_PRICE { get; set; }

		/// <summary>
		/// Giá cả chuẩn
		/// </summary>
		public string STD_PRICE_STRVAL { get; set; }
		/// <summary>
		/// Giá cả Latest
		/// </summary>
		public string LAT_PRICE_STRVAL { get; set; }
		/// <summary>
		/// Giá cả trung bình
		/// </summary>
		public string AVE_PRICE_STRVAL { get; set; }
        /// <summary>
        /// Tên bảng giá
        /// </summary>
        public string PRICE_NAME { get; set; }

        /// <summary>
        /// Tên mô hình
        /// </summary>
        public string MODEL_NAME { get; set; }

		/// <summary>
		/// Mục đích
		/// </summary>
		public int PURPOSE_ID { get; set; }

		/// <summary>
		/// Tên mục đích
		/// </summary>
		public string PURPOSE_NAME { get; set; }

		/// <summary>
		/// Hình ảnh
		/// </summary>
		public string IMAGE { get; set; }

        /// <summary>
        /// Số giao dịch
        /// </summary>
        public string TRANSACTION_NUMBER { get; set; }

        /// <summary>
        /// Thẻ id
        /// </summary>
        public string CARD_ID { get; set; }

        /// <summary>
        /// Session id
        /// </summary>
        public string SESSION_ID { get; set; }

        /// <summary>
        /// Phương thức thanh toán
        /// </summary>
        public int PAYMENT_METHOD { get; set; }

        /// <summary>
        /// WEIGHT is decimal while the quantities are float, so the two take different casts when
        /// converted to and from text.
        /// </summary>
        public decimal WEIGHT { get; set; }

        public string WEIGHT_STRVAL { get; set; }

        public string PRICE_BY { get; set; }

        /// <summary>
        /// Giá trị tính giá chuẩn bán hàng
        /// </summary>
        public decimal PRICE_BY_VALUE { get; set; }

        /// <summary>
        /// Đặc điểm hàng hóa
        /// </summary>
        public string SPECIFICATION { get; set; }

        /// <summary>
        /// Id phân loại
        /// </summary>
        public int CAT_ID { get; set; }

        /// <summary>
        /// Tên phân loại
        /// </summary>
        public string CAT_NAME { get; set; }

        /// <summary>
        /// Loại đặt mua
        /// </summary>
        public int ORDER_TYPE_ID { get; set; }

        /// <summary>
        /// Tên Loại đặt mua
        /// </summary>
        public string ORDER_TYPE_NAME { get; set; }

        

        /// <summary>
        /// Số lượng trả hàng
        /// </summary>
        public string QUANTITY_RETURNED_STRVAL { get; set; }
        /// <summary>
        /// This float is kept in step with QUANTITY_RETURNED_STRVAL by the Syn methods.
        /// </summary>
        public float QUANTITY_RETURNED { get; set; }

        /// <summary>
        /// Loại giao dịch số
        /// </summary>
        public int MVMNT_CODE { get; set; }

        /// <summary>
        /// Loại giao dịch tên
        /// </summary>
        public string MVMNT_NAME { get; set; }

        /// <summary>
        /// Số stack
        /// </summary>
        public string STACK_ID { get; set; }

        /// <summary>
        /// Tên stack
        /// </summary>
        public string STACK_NAME { get; set; }

        /// <summary>
        /// Mã nhà cung cấp
        /// </summary>
        public string SUPPLIER_ID { get; set; }

        /// <summary>
        /// Tên nhà cung cấp
        /// </summary>
        public string SUPPLIER_NAME { get; set; }

        /// <summary>
        /// Loại khách hàng
        /// </summary>
        public int CUST_TYPE { get; set; }

        /// <summary>
        /// Mã trả
        /// </summary>
        public string VALUE_ID_1 { get; set; }

        /// <summary>
        /// Mã trả
        /// </summary>
        public string VALUE_ID_2 { get; set; }

        /// <summary>
        /// Mã trả
        /// </summary>
        public string VALUE_ID_3 { get; set; }

        /// <summary>
        /// Tên trả
        /// </summary>
        public string NAME_ID_1 { get; set; }

        /// <summary>
        /// Tên trả
        /// </summary>
        public string NAME_ID_2 { get; set; }

        /// <summary>
        /// Tên trả
        /// </summary>
        public string NAME_ID_3 { get; set; }

        /// <summary>
        /// Số lượng nhập
        /// </summary>
        public float QUANTITY_IMPORTED { get; set; }
        public string QUANTITY_IMPORTED_STRVAL { get; set; }

        /// <summary>
        /// Số lượng xuất
        /// </summary>
        public float QUANTITY_EXPORTED { get; set; }
        public string QUANTITY_EXPORTED_STRVAL { get; set; }

        /// <summary>
        /// Serial
        /// </summary>
        public string SERIAL { get; set; }

        /// <summary>
        /// Nơi sản xuất
        /// </summary>
        public string MADEIN_ID { get; set; }

        /// <summary>
        /// Tên sản xuất
        /// </summary>
        public string MADEIN_NAME { get; set; }

        /// <summary>
        /// Ngày sản xuất
        /// </summary>
        public string MFG_DATE { get; set; }

        /// <summary>
        /// Ngày hết hạn
        /// </summary>
        public string EXP_DATE { get; set; }
        
        /// <summary>
        /// Mã nhà máy
        /// </summary>
        public int FAC_ID { get; set; }

        /// <summary>
        /// Nhà máy
        /// </summary>
        public string FAC_NAME { get; set; }

        /// <summary>
        /// Màu sắc
        /// </summary>
        public string COLOR_CODE { get; set; }
        /// <summary>
        /// Màu sắc
        /// </summary>
        public string COLOR_NAME { get; set; }

        /// <summary>
        /// Kích cỡ
        /// </summary>
        public string SIZE { get; set; }

        /// <summary>
        /// Số lượng mua
        /// </summary>
        public float QUANTITY_BUY { get; set; }
        public string QUANTITY_BUY_STRVAL { get; set; }

        /// <summary>
        /// Giá mua vào
        /// </summary>
        public decimal BUY_PRICE { get; set; }
        public string BUY_PRICE_STRVAL { get; set; }

        /// <summary>
        /// Giá trị mua vào
        /// </summary>
        public decimal BUY_VALUE { get; set; }
        public string BUY_VALUE_STRVAL { get; set; }

        /// <summary>
        /// Mã trả
        /// </summary>
        public string VALUE_ID_4 { get; set; }

        /// <summary>
        /// Tên trả
        /// </summary>
        public string NAME_ID_4 { get; set; }

        /// <summary>
        /// Mã trả
        /// </summary>
        public string VALUE_ID_5 { get; set; }

        /// <summary>
        /// Tên trả
        /// </summary>
        public string NAME_ID_5 { get; set; }

        
        /// <summary>
        /// These four strings have no numeric partner and are never touched by the Syn methods.
        /// </summary>
        public string QUANTITY_CHANGE1_STRVAL { get; set; }
        public string QUANTITY_CHANGE2_STRVAL { get; set; }
        public string STACK_ID_CHANGE_STRVAL { get; set; }
        public string STACK_NAME_CHANGE_STRVAL { get; set; }

        /// <summary>
        /// Tên
        /// </summary>
        public override string ToString()
        {
            // Returns the table name, not a description of the line.
            return "INV_MOVEMENTS";
        }

        /// <summary>
        /// Copy to movement hdr
        /// </summary>
        /// <returns></returns>
        public MOVEMENTSHDR Copy2Hdr()
        {
            // Builds a header from this one line only. QUANTITY and the values are this line's
            // figures, not totals over several lines. Item, price and weight fields are not
            // carried over.
            return new MOVEMENTSHDR
            {
                ACCNT_CODE = ACCNT_CODE,
                ACCNT_NAME = ACCNT_NAME,
                ACCNT1_CODE = ACCNT1_CODE,
                ACCNT1_NAME = ACCNT1_NAME,
                ACT_DATE = ACT_DATE,
                AVE_VALUE = AVE_VALUE,
                STD_VALUE = STD_VALUE,
                AMOUNT = STD_VALUE,
                LAT_VALUE = LAT_VALUE,
                CUST_CODE = CUST_CODE,
                CUST_NAME = CUST_NAME,
                CAT_ID = CAT_ID,
                CAT_NAME = CAT_NAME,
                LOC_CODE = LOC_CODE,
                LOC_NAME = LOC_NAME,
                MVMNT_DATE = MVMNT_DATE,
                MVMNT_REF = MVMNT_REF,
                MVMNT_TIME = MVMNT_TIME,
                MVMNT_TYPE = MVMNT_TYPE,
                NOTE = NOTE,
                PAY_VALUE = PAY_VALUE,
                PERIOD = PERIOD,
                PRICE_CODE = PRICE_CODE,
                PRICE_NAME = PRICE_NAME,
                QUANTITY = QUANTITY,
                REPAYMENT_DATE = REPAYMENT_DATE,
                STATUS = STATUS,
				PURPOSE_ID = PURPOSE_ID,
				PURPOSE_NAME = PURPOSE_NAME,
                SESSION_ID = SESSION_ID,
                PAYMENT_METHOD = PAYMENT_METHOD,
                ORDER_TYPE_ID = ORDER_TYPE_ID,
                ORDER_TYPE_NAME = ORDER_TYPE_NAME,
                BAR_CODE = MVMNT_REF,
                MVMNT_CODE=MVMNT_CODE,
                MVMNT_NAME=MVMNT_NAME,
                CUST_TYPE=CUST_TYPE,
                
                VALUE_ID_1=VALUE_ID_1,
                VALUE_ID_2=VALUE_ID_2,
                VALUE_ID_3=VALUE_ID_3,
                VALUE_ID_4=VALUE_ID_4,
                VALUE_ID_5=VALUE_ID_5,

                NAME_ID_1=NAME_ID_1,
                NAME_ID_2=NAME_ID_2,
                NAME_ID_3=NAME_ID_3,
                NAME_ID_4=NAME_ID_4,
                NAME_ID_5=NAME_ID_5,

            };
        }


        /// <summary>
        /// Copy all to new Object
        /// </summary> 
        public MOVEMENTS Copy()
        {
            // This is a shallow copy. All fields here are value types or strings, so the copy
            // shares no changeable state with this line.
            return (MOVEMENTS)this.MemberwiseClone();
        }
		
		/// <summary>
		/// Chuyẻn từ movement sang inventory detail
		/// </summary>
		/// <returns></returns>
		public INVENTORYDETAIL Copy2InvDetail()
		{
			// Builds a stock record from this line. Quantities and per-line values are not carried
			// over.
			INVENTORYDETAIL mbind = new INVENTORYDETAIL();

            mbind.ITEM_CODE = ITEM_CODE;
            mbind.ITEM_NAME = ITEM_NAME;
            mbind.BARCODE = BARCODE;
            mbind.PERIOD = PERIOD;
            // PRICE is always 0 here, whatever prices the line holds. STD/LAT/AVE_PRICE are copied
            // separately below.
            mbind.PRICE = 0;
            mbind.UNIT = UNITS;
            mbind.LOC_CODE = LOC_CODE;
            mbind.LOC_NAME = LOC_NAME;
            // The branch comes from the second numbered value/name pair. If that pair is remapped,
            // this line must change with it.
            mbind.BRANCH_ID = VALUE_ID_2;
            mbind.BRANCH_NAME = NAME_ID_2;

            mbind.STACK_ID = STACK_ID;
            mbind.STACK_NAME= STACK_NAME;
            mbind.STD_PRICE = STD_PRICE;
            mbind.LAT_PRICE = LAT_PRICE;
            mbind.AVE_PRICE = AVE_PRICE;
            mbind.PURPOSE_ID = PURPOSE_ID;
            mbind.PURPOSE_NAME = PURPOSE_NAME;
            mbind.IMAGE = IMAGE;

            mbind.MODEL_NAME = MODEL_NAME;
            mbind.SPECIFICATION = SPECIFICATION;
            mbind.PRICE_BY_VALUE = PRICE_BY_VALUE;

            mbind.STACK_ID = STACK_ID;
            mbind.STACK_NAME = STACK_NAME;

            mbind.COLOR_CODE = COLOR_CODE;
            mbind.COLOR_NAME = COLOR_NAME;
            mbind.MFG_DATE = MFG_DATE;
            mbind.EXP_DATE = EXP_DATE;
            mbind.SIZE = SIZE;
            mbind.SERIAL = SERIAL;
            mbind.MADEIN_ID = MADEIN_ID;
            mbind.MADEIN_NAME = MADEIN_NAME;
            mbind.FAC_ID = FAC_ID;
            mbind.FAC_NAME = FAC_NAME; 


            // The unsigned name copies are computed from the names at copy time. If a name is
            // changed later on the record, its _NOSIGN copy does not follow.
            mbind.FAC_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(FAC_NAME);
            mbind.COLOR_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(COLOR_NAME);
            mbind.STACK_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(STACK_NAME);
            mbind.MADEIN_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(MADEIN_NAME);
            mbind.PURPOSE_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(PURPOSE_NAME);
            mbind.LOC_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(LOC_NAME);

            return mbind;
		}


        /// <summary>
        /// Tạo giá trị chuỗi đã được format dạng số.
        /// strLanguage Key của ngôn ngữ đang sử dụng en=EN ; vi=VI ; tw=TW
        /// </summary>
        public void SynStringVal2Number(string strLanguage = "vi")
        {
            // An empty or null string leaves its number unchanged rather than zeroing it, so a
            // stale number survives a cleared text field. NumberUtil.ToNumber returns decimal. The
            // quantities are then cast to float, keeping about 7 significant digits, so text
            // "1234567.89" becomes 1234568.
            if (!string.IsNullOrEmpty(BUY_VALUE_STRVAL))
                BUY_VALUE = NumberUtil.ToNumber(BUY_VALUE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(BUY_PRICE_STRVAL))
                BUY_PRICE = NumberUtil.ToNumber(BUY_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(QUANTITY_BUY_STRVAL))
                QUANTITY_BUY = (float)NumberUtil.ToNumber(QUANTITY_BUY_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(QUANTITY_IMPORTED_STRVAL))
                QUANTITY_IMPORTED = (float)NumberUtil.ToNumber(QUANTITY_IMPORTED_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(QUANTITY_EXPORTED_STRVAL))
                QUANTITY_EXPORTED = (float)NumberUtil.ToNumber(QUANTITY_EXPORTED_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(QUANTITY_RETURNED_STRVAL))
                QUANTITY_RETURNED = (float)NumberUtil.ToNumber(QUANTITY_RETURNED_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(BASE_PRICE_STRVAL))
                BASE_PRICE = NumberUtil.ToNumber(BASE_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(SEL_PRICE_STRVAL))
                SEL_PRICE = NumberUtil.ToNumber(SEL_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(STD_PRICE_STRVAL))
                STD_PRICE = NumberUtil.ToNumber(STD_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(LAT_PRICE_STRVAL))
                LAT_PRICE = NumberUtil.ToNumber(LAT_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(AVE_PRICE_STRVAL))
                AVE_PRICE = NumberUtil.ToNumber(AVE_PRICE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(STD_VALUE_STRVAL))
                STD_VALUE = NumberUtil.ToNumber(STD_VALUE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(LAT_VALUE_STRVAL))
                LAT_VALUE = NumberUtil.ToNumber(LAT_VALUE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(AVE_VALUE_STRVAL))
                AVE_VALUE = NumberUtil.ToNumber(AVE_VALUE_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(PAY_VALUE_STRVAL))
                PAY_VALUE = NumberUtil.ToNumber(PAY_VALUE_STRVAL, strLanguage);

            // QUANTITY is set last among the amounts, but no step reads another, so the order
            // carries no meaning.
            if (!string.IsNullOrEmpty(QUANTITY_STRVAL))
                QUANTITY = (float)NumberUtil.ToNumber(QUANTITY_STRVAL, strLanguage);

            if (!string.IsNullOrEmpty(WEIGHT_STRVAL))
                WEIGHT = NumberUtil.ToNumber(WEIGHT_STRVAL, strLanguage);
        }

        /// <summary>
        /// Chuyển các thuộc tính dạng số sang dạng chuỗi đã format.
        /// digits:Số chữ số sau phần thập phân khi Ex: digits=3 0.123456789=>0.123.
        /// </summary>
        public void SynNumber2StringVal(string strLanguage = "vi", int digits = 3)
        {
            // Unlike the reverse method, this overwrites every _STRVAL, including with zero
            // values. Casting a float quantity to decimal throws OverflowException if it is NaN,
            // infinity or beyond decimal range.
            BUY_VALUE_STRVAL = NumberUtil.ToString(BUY_VALUE, strLanguage, digits, false);
            BUY_PRICE_STRVAL = NumberUtil.ToString(BUY_PRICE, strLanguage, digits, false);
            // The float-to-decimal cast keeps at most 7 significant digits, so text formatted here
            // may differ from the float it was made from.
            QUANTITY_BUY_STRVAL = NumberUtil.ToString((decimal)QUANTITY_BUY, strLanguage, digits, false);
            QUANTITY_IMPORTED_STRVAL = NumberUtil.ToString((decimal)QUANTITY_IMPORTED, strLanguage, digits, false);
            QUANTITY_EXPORTED_STRVAL = NumberUtil.ToString((decimal)QUANTITY_EXPORTED, strLanguage, digits, false);
            QUANTITY_RETURNED_STRVAL = NumberUtil.ToString((decimal)QUANTITY_RETURNED, strLanguage, digits, false);
            BASE_PRICE_STRVAL = NumberUtil.ToString(BASE_PRICE, strLanguage, digits, false);
            SEL_PRICE_STRVAL = NumberUtil.ToString(SEL_PRICE, strLanguage, digits, false);
            STD_PRICE_STRVAL = NumberUtil.ToString(STD_PRICE, strLanguage, digits, false);
            LAT_PRICE_STRVAL = NumberUtil.ToString(LAT_PRICE, strLanguage, digits, false);
            AVE_PRICE_STRVAL = NumberUtil.ToString(AVE_PRICE, strLanguage, digits, false);
            STD_VALUE_STRVAL = NumberUtil.ToString(STD_VALUE, strLanguage, digits, false);
            LAT_VALUE_STRVAL = NumberUtil.ToString(LAT_VALUE, strLanguage, digits, false);
            AVE_VALUE_STRVAL = NumberUtil.ToString(AVE_VALUE, strLanguage, digits, false);
            PAY_VALUE_STRVAL = NumberUtil.ToString(PAY_VALUE, strLanguage, digits, false);
            QUANTITY_STRVAL = NumberUtil.ToString((decimal)QUANTITY, strLanguage, digits, false);
            WEIGHT_STRVAL = NumberUtil.ToString(WEIGHT, strLanguage, digits, false);
        }
    }
}
