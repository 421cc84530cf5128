/*
 * Bundles three related objects, each created eagerly so the properties start non-null.
 */
namespace Model
{
	public class ShenQingListFiles
	{
		private ShenQingXX sqxx = new ShenQingXX();

		private AnJuan aj = new AnJuan();

		private ShenQingWJ sqwj = new ShenQingWJ();

		public ShenQingWJ SQWJ
		{
			get
			{
				return sqwj;
			}
			set
			{
				sqwj = value;
			}
		}

		public AnJuan AJ
		{
			get
			{
				return aj;
			}
			set
			{
				aj = value;
			}
		}

		public ShenQingXX SQXX
		{
			get
			{
				return sqxx;
			}
			set
			{
				sqxx = value;
			}
		}

		/// <summary>
		/// MemberwiseClone is shallow: the copy shares the same three objects as the original.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
