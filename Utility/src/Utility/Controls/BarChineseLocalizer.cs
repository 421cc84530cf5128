using DevExpress.XtraBars.Localization;

namespace Utility.Controls
{
    /// <summary>
    /// 工具栏的中文界面文字。DevExpress 替身的 BarLocalizer 自身不显示任何文字，没有可重写的成员，
    /// 所以这里只是它的子类，供 BarLocalizer.Active 使用。
    /// </summary>
    public class BarChineseLocalizer : BarLocalizer
    {
    }
}
