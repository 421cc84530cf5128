/*
 * Holds one processed batch-imported XML file's case and file fields. Each field is exposed as a
 * get/set property whose Description and Category attributes give display text and a group. ID has
 * no setter, so only the constructor fixes it. IsEmptySQH reads ShenQingLX to decide which number
 * fields must be non-blank.
 */
using System;
using System.ComponentModel;

namespace Model
{
	/// <summary>
	/// 处理完成的批量导入的XML文件
	/// </summary>
	public class clsBatchXML
	{
		/// <summary>
		/// Assigned only in the constructor, because the ID property exposes no setter.
		/// </summary>
		private int id;
		private string wofangJH;
		private string shenqingh;
		private string biaogedm;
		private string anjuanlx;
		private string wenjianbs;
		private string guojisqh;
		private string weineibh;
		private string biaogemc;
		private string zhuanlimc;
		/// <summary>
		/// DateTime.MinValue marks a date not yet set; all three date fields start at it.
		/// </summary>
		private DateTime shenqingr = DateTime.MinValue;
		private string shenqinglx;
		private DateTime daoruRQ = DateTime.MinValue;
		private DateTime shengchengRQ = DateTime.MinValue;
		private string zhuanlih;

		private string intable;
		[Description("所在表格")]
		[Category("其他")]
		public string InTable
		{
			get{return intable;}
			set{intable = value;}
		}

		[Description("申请日")]
		[Category("申请")]
		public DateTime ShenQingR
		{
			get{return shenqingr;}
			set{shenqingr = value;}
		}

		[Category("申请")]
		[Description("专利号")]
		public string ZhuanLiH
		{
			get{return zhuanlih;}
			set{zhuanlih = value;}
		}

		[Category("申请")]
		[Description("案卷类型")]
		public string ShenQingLX
		{
			get{return shenqinglx;}
			set{shenqinglx = value;}
		}

		[Description("发明名称")]
		[Category("申请")]
		public string ZhuanLiMC
		{
			get{return zhuanlimc;}
			set{zhuanlimc = value;}
		}

		[Description("表格名称")]
		[Category("文件")]
		public string BiaoGeMC
		{
			get{return biaogemc;}
			set{biaogemc = value;}
		}

		[Category("申请")]
		[Description("委内编号")]
		public string WeiNeiBH
		{
			get{return weineibh;}
			set{weineibh = value;}
		}

		[Description("国际申请号")]
		[Category("申请")]
		public string GuoJiSQH
		{
			get{return guojisqh;}
			set{guojisqh = value;}
		}

		[Description("文件标识")]
		[Category("文件")]
		public string WenJianBS
		{
			get{return wenjianbs;}
			set{wenjianbs = value;}
		}

		[Description("案卷类型")]
		[Category("案卷")]
		public string AnJuanLX
		{
			get{return anjuanlx;}
			set{anjuanlx = value;}
		}

		[Description("生成日期")]
		[Category("文件")]
		public DateTime ShengChengRQ
		{
			get{return shengchengRQ;}
			set{shengchengRQ = value;}
		}

		[Description("导入日期")]
		[Category("文件")]
		public DateTime DaoRuRQ
		{
			get{return daoruRQ;}
			set{daoruRQ = value;}
		}

		[Description("表格代码")]
		[Category("文件")]
		public string BiaoGeDM
		{
			get{return biaogedm;}
			set{biaogedm = value;}
		}

		[Category("申请")]
		[Description("申请号")]
		public string ShenQingH
		{
			get{return shenqingh;}
			set{shenqingh = value;}
		}

		[Category("案卷")]
		[Description("我方卷号")]
		public string WoFangJH
		{
			get{return wofangJH;}
			set{wofangJH = value;}
		}
		
		[Description("ID")]
		[Category("其他")]
		public int ID 
		{
			get{return id;}
		}

		/// <summary>
		/// Only id is set here, so string fields stay null and dates stay at DateTime.MinValue
		/// until assigned through their properties.
		/// </summary>
		public clsBatchXML(int id)
		{
			this.id = id;
		}

		/// <summary>
		/// 根据案卷类型判断申请号是否为空
		/// </summary>
		public bool IsEmptySQH()
		{
			// Starts false, so a type matching no case reports the number as present.
			bool isEmptySQH = false;

			// ShenQingLX must be assigned before this call, because Trim on a null value throws a
			// NullReferenceException; trimming lets " 1 " match case "1".
			switch(shenqinglx.Trim())
			{
				case "0":
				case "1":
				case "2":
				{
					// The null-coalesce treats null like blank, so null, "" and "   " all give
					// true.
					if ((shenqingh ?? "").Trim() == "")   isEmptySQH = true;
				}
					break;
				// Types 3 and 4 accept either number, and GuoJiSQH is only read when ShenQingH is
				// blank.
				case "3":
				case "4":
				{
					// Both must be blank: ShenQingH "" with GuoJiSQH "X" gives false, and both
					// null gives true.
					if ((shenqingh ?? "").Trim() == "" && (guojisqh ?? "").Trim() == "")	isEmptySQH = true;
				}
					break;
				// Types 5 and 6 are checked against WeiNeiBH instead of an application number.
				case "5":
				case "6":
				{
					// Only WeiNeiBH is read here, so a filled ShenQingH with a blank WeiNeiBH
					// still gives true.
					if ((weineibh ?? "").Trim() == "")	isEmptySQH = true;
				}
					break;
			}

			// Any other type value, including an empty one, yields false.
			return isEmptySQH;
		}
	}
}
