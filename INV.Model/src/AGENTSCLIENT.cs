namespace INV.Model
{
    /// <summary>
    /// table Đại lý và client
    /// </summary>
    public class AGENTSCLIENT
    {
        /// <summary>
        /// This class has no constructor, so the ints start at 0 and the strings at null. A STATUS
        /// or TYPE of 0 is therefore indistinguishable from "not set".
        /// </summary>
        public int ID { get; set; }                         // Auto number
        /// <summary>
        /// mã tài khoản
        /// </summary>
        public string AGENTID { get; set; }                 // mã tài khoản
      

        /// <summary>
        /// tên tài khoản
        /// </summary>
        public string AGENTNAME { get; set; }               // tên tài khoản
     

        public string AGENTNAME_NOSIGN { get; set; }

        /// <summary>
        /// số điện thoại chính
        /// </summary>
        public string PHONENUMBER { get; set; }             // số điện thoại chính

        /// <summary>
        /// số phone 2
        /// </summary>
        public string PHONENUMBER2 { get; set; }            // số phone 2

        /// <summary>
        /// email
        /// </summary>
        public string EMAIL { get; set; }                   // email

        /// <summary>
        /// địa chỉ
        /// </summary>
        public string ADDRESS { get; set; }                 // địa chỉ

        /// <summary>
        /// 1: hoạt động 
        /// 0: ngừng hoạt động
        /// 2: mở khóa (trường hợp đặc biệt)
        /// </summary>
        public int STATUS { get; set; }

        /// <summary>
        /// 1: đại lí
        /// 2: người dùng thường 
        /// 3:Người dùng vip
        /// 4: tổng đại lí
        /// </summary>
        public int LEVEL { get; set; }

        /// <summary>
        /// password
        /// </summary>
        public string PASSWORD { get; set; }                // password

        /// <summary>
        /// ID tỉnh đại lý
        /// </summary>
        public int PROVINCE_ID { get; set; }

        /// <summary>
        /// This and PROVINCE_NAME_NOSIGN are plain values carried with the row; nothing here keeps
        /// them in step with PROVINCE_ID.
        /// </summary>
        public string PROVINCE_NAME { get; set; }

        public string PROVINCE_NAME_NOSIGN { get; set; }

        /// <summary>
        /// type: 1 =agengt, 0=client
        /// </summary>
        public int TYPE { get; set; }

        /// <summary>
        /// DOB and the work and break times are free text, so no time or date format is enforced.
        /// </summary>
        public string DOB { get; set; } //Ngày sinh 
    
        public string MANAGER { get; set; } //Quản lý

        /// <summary>
        /// The coordinates are strings, so any numeric parsing and range check falls to whoever
        /// reads them.
        /// </summary>
        public string LATITUDE { get; set; } //latitude


        public string LONGITUDE { get; set; } //longitude

        public string WORKTIME_MORNING_FROM { get; set; } //Thời gian làm việc buổi sáng            

        public string WORKTIME_MORNING_TO { get; set; } //Thời gian làm việc buổi sáng            

        public string WORKTIME_AFTERNOON_FROM { get; set; } //Thời gian làm việc buổi chiều   

        
        public string WORKTIME_AFTERNOON_TO { get; set; } //Thời gian làm việc buổi chiều   

        public string DESCRIPTION { get; set; } //Mô tả công ty 
        public string IMAGE { get; set; } //Đường dẫn hình ảnh minh họa
        public string BREAK_TIME { get; set; } //Giờ nghỉ trưa  


        /// <summary>
        /// bổ sung category id
        /// </summary>
        public string CATEGORY_ID { get; set; }
        /// <summary>
        /// CATEGORY_ID here is a string, while CATEGORIES.CATEGORYID is an int, so comparing the
        /// two needs a conversion.
        /// </summary>
        public string CATEGORY_NAME { get; set; }

        /// <summary>
        /// bổ sung mã công ty đó - thông tin này sẽ liên kết đến table branch
        /// </summary>
        public string BRANCH_ID { get; set; }

        /// <summary>
        /// tên công ty
        /// </summary>
        public string BRANCH_NAME { get; set; }


        /// <summary>
        /// This returns a fixed name, not the row contents.
        /// </summary>
        public override string ToString()
        {
            return "AGENTSCLIENT";
        }
    }
}
