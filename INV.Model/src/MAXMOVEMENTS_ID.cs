/*
 * Models one INV_MAXMOVEMENTS_ID row holding MNT_REF, MNT_TYPE, PERIOD and a decimal ID. The
 * constructor makes the three strings "" and leaves ID at 0. MAXMOVEMENTS_IDSEARCHCONDITION
 * derives from this type and inherits these fields.
 */
namespace INV.Model
{	
	/// <summary>
	///Classe dành cho các kiểu dữ liệu bean INV_MAXMOVEMENTS_ID
	/// </summary>
	public class MAXMOVEMENTS_ID
	{
		
		#region Constructor
		public MAXMOVEMENTS_ID()
		{
			this.m_strMNT_REF = "";
			this.m_strMNT_TYPE = "";
			this.m_strPERIOD = "";
		}
		#endregion
		#region Private Variable and Public get,set

		private string m_strMNT_REF;
		public string MNT_REF
		{
			get { return m_strMNT_REF; }
			set { m_strMNT_REF = value;}
		}
				
		private string m_strMNT_TYPE;
		public string MNT_TYPE
		{
			get { return m_strMNT_TYPE; }
			set { m_strMNT_TYPE = value;}
		}
				
		private string m_strPERIOD;
		public string PERIOD
		{
			get { return m_strPERIOD; }
			set { m_strPERIOD = value;}
		}

        public decimal ID { get; set; }
		#endregion
		#region toString
		public override string ToString()
		{
			return "INV_MAXMOVEMENTS_ID";
		}
		#endregion
		
	}
}
