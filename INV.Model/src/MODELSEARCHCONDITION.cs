namespace INV.Model
{

	/// <summary>
	/// Model tìm kiếm của mô hình.
	/// </summary>
	public class MODELSEARCHCONDITION : MODELS
	{
		/// <summary>
		/// Every filter default is set here. ID comes from MODELS, and -1 is its default rather
		/// than 0.
		/// </summary>
		public MODELSEARCHCONDITION()
		{
			ID = -1;
			// This is unpadded "AND", while both movement search conditions default to " AND "
			// with spaces. Check how the text is joined before copying a value between the
			// classes.
			OPERATOR = "AND";
			SEARCH_TYPE = "=";
		}

		/// <summary>
		///  Tên mô hình or trước dấu Unicode
		/// </summary>
		public string DEV_NAME_OR { get; set; }

		/// <summary>
		///  Tên mô hình or không dấu Unicode
		/// </summary>
		public string DEV_NAME_NO_SIGN_OR { get; set; }

		/// <summary>
		///  Tên mô hình có trong
		/// </summary>
		public string MODEL_IN { get; set; }

		/// <summary>
		///  Mã nhà máy có trong
		/// </summary>
		public string FAC_CODE_IN { get; set; }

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
		///  Tên hàng hóa trong mảng
		/// </summary>
		public string MODEL_NAME_IN { get; set; }

		/// <summary>
		/// Returns a fixed type name, not the filter values.
		/// </summary>
		public override string ToString()
		{
			return "MODELSEARCHCONDITION";
		}
	}
}
