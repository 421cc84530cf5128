/*
 * Exposes the Access database path held in Common.talsaliaDatapath.
 */
using Microsoft.Win32;
namespace clHttpControl
{
	public class ACCESSDB
	{
		public static string GetAcessPath()
		{
			return Common.talsaliaDatapath;
		}
	}
}
