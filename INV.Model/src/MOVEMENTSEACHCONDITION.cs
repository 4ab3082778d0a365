namespace INV.Model
{

	/// <summary>
	/// Tìm kiếm cho MOVEMENTS
	/// </summary>
	public class MOVEMENTSEACHCONDITION
	{
		/// <summary>
		/// Any new numeric filter needs a -1 default added here. Otherwise it starts at 0.
		/// </summary>
		public MOVEMENTSEACHCONDITION()
		{
			ID = -1;
			// SEQUENCE, PERIOD and the price fields also start at -1, so a real 0 can still be
			// searched for.
			SEQUENCE = -1;

			QUANTITY = -1;
			STD_VALUE = -1;
			LAT_VALUE = -1;
			AVE_VALUE = -1;
			PAY_VALUE = -1;
			PERIOD = -1;
			BASE_PRICE = -1;
			SEL_PRICE = -1;
			PRICE_CODE = -1;
            STD_PRICE = -1;
            LAT_PRICE = -1;
            AVE_PRICE = -1;
			PAYMENT_METHOD = -1;
			

			// These are padded with spaces to match the header search, unlike the model search's
			// "AND".
			OPERATOR = " AND ";
			SEARCH_TYPE = " = ";


            // FAC_ID and QUANTITY_RETURNED get the -1 default too. This class has none of the
            // header's DEBIT or DISCOUNTTYPE_ID filters.
            CAT_ID = -1;
            ORDER_TYPE_ID = -1;
			MVMNT_CODE = -1;
			QUANTITY_RETURNED = -1;
			PURPOSE_ID = -1;
            FAC_ID = -1;

		}

        public decimal ID { get; set; }
		public string ID_IN { get; set; }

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
		/// Trạng thái chứng từ nhỏ hơn=
		/// </summary>
		public string STATUS_LESS_EQUAL { get; set; }
		/// <summary>
		/// Trạng thái chứng từ lớn hơn=
		/// </summary>
		public string STATUS_MORE_EQUAL { get; set; }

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
        /// Kỳ thanh toán đối với chứng từ thanh toán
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
        /// Tên bảng giá
        /// </summary>
        public string PRICE_NAME { get; set; }

        /// <summary>
        /// Tên mô hình
        /// </summary>
        public string MODEL_NAME { get; set; }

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
        /// Mốc thời gian thực hiện chứng từ from
        /// </summary>
        public string MVMNT_DATE_FR0 { get; set; }

		/// <summary>
		///  Mốc thời gian thực hiện chứng từ to
		/// </summary>
		public string MVMNT_DATE_TO0 { get; set; }
		
		/// <summary>
        /// Toán tử logic 
        /// </summary>
        public string OPERATOR { get; set; }

        /// <summary>
        /// Loại tìm kiếm
        /// </summary>
        public string SEARCH_TYPE { get; set; }

        /// <summary>
        /// Sắp xếp theo điều kiện
        /// </summary>
        public string ORDER_BY { get; set; }

        /// <summary>
        /// Kiểu sắp xếp theo
        /// </summary>
        public string ORDER_TYPE { get; set; }

        /// <summary>
        /// Mã phân loại
        /// </summary>
        public int CAT_ID { get; set; }

        /// <summary>
		///  Loại đặt mua
		/// </summary>
        public int ORDER_TYPE_ID { get; set; }


        /// <summary>
        /// Số lượng
        /// </summary>
        public float QUANTITY_RETURNED { get; set; }

        /// <summary>
		/// Loại giao dịch
		/// </summary>
        public int MVMNT_CODE { get; set; }

        /// <summary>
        ///  Mục đích chứng từ
        /// </summary>
        public int PURPOSE_ID { get; set; }
        
        /// <summary>
        /// Số stack
        /// </summary>
        public string STACK_ID { get; set; }

        /// <summary>
        /// Mã nhà cung cấp
        /// </summary>
        public string SUPPLIER_ID { get; set; }

        /// <summary>
        /// These have no _OR or _MULTI_OR variants here, unlike the header search.
        /// </summary>
        public string VALUE_ID_1 { get; set; }
        public string VALUE_ID_2 { get; set; }
        public string VALUE_ID_3 { get; set; }


        /// <summary>
        /// Mã nhà máy
        /// </summary>
        public int FAC_ID { get; set; }

        /// <summary>
        /// Màu sắc
        /// </summary>
        public string COLOR_CODE { get; set; }
        /// <summary>
        /// Kích cỡ
        /// </summary>
        public string SIZE { get; set; }

        /// <summary>
        /// Serial
        /// </summary>
        public string SERIAL { get; set; }

        /// <summary>
        /// Nơi sản xuất
        /// </summary>
        public string MADEIN_ID { get; set; }

        /// <summary>
        /// Ngày sản xuất
        /// </summary>
        public string MFG_DATE { get; set; }




        /// <summary>
        /// Số chứng từ IN
        /// </summary>
        public string MVMNT_REF_IN { get; set; }

        /// <summary>
        /// loại chứng từ OR
        /// </summary>
        public string MVMNT_TYPE_OR { get; set; }

        /// <summary>
        /// This has no MVMNT_TYPE_IN partner in this class.
        /// </summary>
        public string MVMNT_TYPE_MULTI_OR { get; set; }

        /// <summary>
        /// Returns a fixed type name, not the filter values.
        /// </summary>
        public override string ToString()
		{
			return "MOVEMENTSEACHCONDITION";
		}

	}
}
