namespace Model
{
	/// <summary>
	/// 从CPC_GetDownNoticeForFusion表取出的数据
	/// </summary>
	public class Notice
	{
		public Notice()
		{}

		public Notice(string fawenbmc)
		{
			this.fawenbmc = fawenbmc;
		}

		/// <summary>
		/// A new notice starts as not downloaded, at 0 progress, and not yet in the current XML
		/// file.
		/// </summary>
		private DownloadStaus status = DownloadStaus.NotDownload;		//下载状态
		private float process = 0;						//当前处理到百分比数
		private bool isInXMLFile = false;       //是否已导入当前的XMLFile

		/// <summary>
		/// Text fields start empty rather than null, so reads stay non-null unless a setter or the
		/// constructor is given null.
		/// </summary>
		private string famingmc = "";
		private string shenqingh = "";
		private string tongzhishumc = "";
		private string fawenbmc = "";

		private object tag;

		#region 引用数据表CPC_GetNoticeDownForFusion

		/// <summary>
		/// 发明名称
		/// </summary>
		public string FaMingMC
		{
			get{return famingmc;}
			set{famingmc = value;}
		}

		/// <summary>
		/// 申请号
		/// </summary>
		public string ShenQingH
		{
			get{return shenqingh;}
			set{shenqingh = value;}
		}

		/// <summary>
		/// 通知书名称
		/// </summary>
		public string TongZhiShuMC
		{
			get{return tongzhishumc;}
			set{tongzhishumc = value;}
		}

		/// <summary>
		/// 发文编码
		/// </summary>
		public string FaWenBMC
		{
			get{return fawenbmc;}
			set{fawenbmc = value;}
		}
		#endregion 

		/// <summary>
		/// 是否已导入当前的XMLFile
		/// </summary>
		public bool IsInXMLFile
		{
			get{return isInXMLFile;}
			set{isInXMLFile = value;}
		}

		/// <summary>
		/// 用户特殊使用，错误信息又存放到此变量
		/// </summary>
		public object Tag
		{
			get{return tag;}
			set{tag = value;}
		}

		/// <summary>
		/// 当前下载到的进度
		/// </summary>
		public float Process
		{
			get{return process;}
			set{process = value;}
		}

		
		/// <summary>
		/// 下载状态 未下载 下载中 下载完成 下载出错
		/// </summary>
		public DownloadStaus Status
		{
			get{return status;}
			set{status = value;}
		}
	}
}
