/*
 * Holds the descriptive fields of one attachment, exactly as read from the package XML.
 */
namespace Model
{
    /// <summary>
    /// 下载的通知书包中的一个附件：文件名称、文件类型、业务类型和文件描述，均为 XML 中的原文。
    /// </summary>
    public class AttachInfoInDownload
    {
        public string WenJianMC { get; set; }
        public string WenJianLX { get; set; }
        public string YeWuLX { get; set; }
        public string WenJianMS { get; set; }
    }
}
