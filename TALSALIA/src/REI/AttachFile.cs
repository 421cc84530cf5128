/*
 * A plain data row for one attachment: its name, type, page count and number of copies.
 */
namespace TALSALIA.REI
{
    /// <summary>
    /// 无效宣告请求书的附件（附件列表中的一行）
    /// </summary>
    public class AttachFile
    {
        public string Name { get; set; }   //文件名称
        public string Type { get; set; }   //文件类型
        public int Pages { get; set; }     //页数
        public int Copies { get; set; }    //份数
    }
}
