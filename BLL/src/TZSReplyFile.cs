/*
 * Pairs a reply file with the notification it answers.
 */
using Model;

namespace BLL
{
    /// <summary>
    /// 补正文件列表项的 Tag：答复文件及其所答复的通知书。
    /// </summary>
    public class TZSReplyFile
    {
        public ShenQingWJ SQWJ { get; set; }
        public TongZhiShu TZS { get; set; }
    }
}
