namespace INV.Model
{

	/// <summary>
	/// Tìm kiếm cho chứng từ GD
	/// </summary>
	public class MOVEMENTHDRSEACHCONDITION
	{
		public MOVEMENTHDRSEACHCONDITION()
		{
			// Any numeric filter added later needs the same -1 default here. Otherwise it starts
			// at 0, which cannot be told apart from a caller asking for 0.
			ID = -1;

			QUANTITY = -1;
			STD_VALUE = -1;
			LAT_VALUE = -1;
			AVE_VALUE = -1;
			PAY_VALUE = -1;
			PERIOD = -1;
			PRICE_CODE = -1;
			AMOUNT = -1;
			PAYMENT_METHOD = -1;
			DISCOUNTTYPE_ID = -1;
			DEBIT = -1;


            // The operator and search type keep their surrounding spaces, so changing them to
            // unpadded text changes any string built by concatenating them.
            OPERATOR = " AND ";
			SEARCH_TYPE = " = ";

            // These int filters follow the same -1 default as the amounts above.
            CAT_ID = -1;
			PURPOSE_ID = -1;
			ORDER_TYPE_ID = -1;
			MVMNT_CODE = -1;
			APPROVED = -1;
        }

		public decimal ID { get; set; }
		public string ID_IN { get; set; }

		/// <summary>
		///  Số chứng từ
		/// </summary>
		public string MVMNT_REF { get; set; }

		/// <summary>
		///  Mã kho
		/// </summary>
		public string LOC_CODE { get; set; }
		
		/// <summary>
		///   Ngày tạo chứng từ
		/// </summary>
		public string MVMNT_DATE { get; set; }

		/// <summary>
		///  Trạng thái chứng từ
		/// </summary>
		public string STATUS { get; set; }

		/// <summary>
		///  Trạng thái chứng từ nhỏ hơn=
		/// </summary>
		public string STATUS_LESS_EQUAL { get; set; }

		/// <summary>
		///  Trạng thái chứng từ lớn hơn=
		/// </summary>
		public string STATUS_MORE_EQUAL { get; set; }

		/// <summary>
		/// Số tổng số lượng
		/// </summary>
		public float QUANTITY { get; set; }

		/// <summary>
		/// Số tổng giá trị theo giá chuẩn
		/// </summary>
		public decimal STD_VALUE { get; set; }

		/// <summary>
		/// Số tổng giá trị theo giá latest
		/// </summary>
		public decimal LAT_VALUE { get; set; }

		/// <summary>
		/// Số tổng giá trị theo giá trung bình
		/// </summary>
		public decimal AVE_VALUE { get; set; }

		/// <summary>
		///  Số tổng giá trị thanh toán
		/// </summary>
		public decimal PAY_VALUE { get; set; }

		/// <summary>
		/// kỳ thanh toán đối với chứng từ thanh toán
		/// </summary>
		public int PERIOD {get; set;}


        /// <summary>
        /// Loại giao dịch
        /// </summary>
        public string MVMNT_TYPE { get; set; }

		/// <summary>
		/// Mã tài khoản
		/// </summary>
		public string ACCNT_CODE { get; set; }

		/// <summary>
		/// Mã khách hàng
		/// </summary>
		public string CUST_CODE { get; set; }

		/// <summary>
		///  Mã tài khoản or
		/// </summary>
		public string ACCNT_CODE_OR { get; set; }

		/// <summary>
		///  Mã khách hàng or
		/// </summary>
		public string CUST_CODE_OR { get; set; }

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
		/// Mã TK đối trừ or
		/// </summary>
		public string ACCNT1_CODE_OR { get; set; }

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
		/// Tên giá chuẩn
		/// </summary>
		public string PRICE_NAME { get; set; }

		/// <summary>
		/// Số tổng số tiền
		/// </summary>
		public decimal AMOUNT { get; set; }


		/// <summary>
		///  Mốc thời gian thực hiện chứng từ from
		/// </summary>
		public string MVMNT_DATE_FR0 { get; set; }

		/// <summary>
		///  Mốc thời gian thực hiện chứng từ to
		/// </summary>
		public string MVMNT_DATE_TO0 { get; set; }

		/// <summary>
		///  Số giao dịch
		/// </summary>
		public string TRANSACTION_NUMBER { get; set; }

		/// <summary>
		///  Thẻ id
		/// </summary>
		public string CARD_ID { get; set; }

		/// <summary>
		///  Session id
		/// </summary>
		public string SESSION_ID { get; set; }

		/// <summary>
		///  Phương thức thanh toán
		/// </summary>
		public int PAYMENT_METHOD { get; set; }


		/// <summary>
		///  Hóa đơn giảm giá
		/// </summary>
		public int DISCOUNTTYPE_ID { get; set; }


		/// <summary>
		///  Công nợ
		/// </summary>
		public decimal DEBIT { get; set; }

		/// <summary>
		///  Công nợ lớn hơn
		/// </summary>
		public string DEBIT_MORE { get; set; }

		

		/// <summary>
		///  Toán tử logic 
		/// </summary>
		public string OPERATOR { get; set; }

		/// <summary>
		///  Loại tìm kiếm
		/// </summary>
		public string SEARCH_TYPE { get; set; }

		/// <summary>
		///  Sắp xếp theo điều kiện
		/// </summary>
		public string ORDER_BY { get; set; }

		/// <summary>
		///  Kiểu sắp xếp theo
		/// </summary>
		public string ORDER_TYPE { get; set; }

		/// <summary>
		///  Danh sách hàng hóa cách nhau bởi dấu (;) để tìm kiếm hàng hóa or
		/// </summary>
		public string LIST_ITEMS_CODE { get; set; }

        /// <summary>
		///  Yêu cầu kiểu giao dịch in
		/// </summary>
		public string MVMNT_TYPE_IN { get; set; }

        /// <summary>
        /// Mã phân loại
        /// </summary>
        public int CAT_ID { get; set; }

        /// <summary>
		///  Mục đích chứng từ
		/// </summary>
        public int PURPOSE_ID { get; set; }

        /// <summary>
		///  Loại đặt mua
		/// </summary>
        public int ORDER_TYPE_ID { get; set; }

		/// <summary>
		///  Loại giao dịch
		/// </summary>
        public int MVMNT_CODE { get; set; }

        /// <summary>
		///  Trạng thái duyệt
		/// </summary>
        public int APPROVED { get; set; }


        /// <summary>
        /// The numbered VALUE_ID filters and their _OR and _MULTI_OR variants are plain strings
        /// with no default, so they stay null until set.
        /// </summary>
        public string VALUE_ID_1 { get; set; }
        public string VALUE_ID_2 { get; set; }
        public string VALUE_ID_2_OR { get; set; }
        public string VALUE_ID_2_MULTI_OR { get; set; }

        public string VALUE_ID_3 { get; set; }
        public string VALUE_ID_3_OR { get; set; }
        public string VALUE_ID_3_MULTI_OR { get; set; }
        public string VALUE_ID_4 { get; set; }

        /// <summary>
        /// This is a string like the others, not a bool. It stays null unless a caller sets it.
        /// </summary>
        public string VALUE_ID_5_IS_NULL_OR_EMPTY { get; set; }

        /// <summary>
        /// Số chứng từ IN
        /// </summary>
        public string MVMNT_REF_IN { get; set; }

        /// <summary>
        /// loại chứng từ OR
        /// </summary>
        public string MVMNT_TYPE_OR { get; set; }

        /// <summary>
        /// This sits beside MVMNT_TYPE_OR and MVMNT_TYPE_IN. Nothing here sets or checks which of
        /// them a caller fills.
        /// </summary>
        public string MVMNT_TYPE_MULTI_OR { get; set; }

        /// <summary>
        /// loại chứng từ IN
        /// </summary>
        public string MVMNT_CODE_IN { get; set; }
        /// <summary>
        /// loại chứng từ OR
        /// </summary>
        public string MVMNT_CODE_OR { get; set; }

        /// <summary>
        /// Returns a fixed type name, not the filter values.
        /// </summary>
        public override string ToString()
		{
			return "MOVEMENTHDRSEACHCONDITION";
		}

	}
}
