namespace BLL
{
    /// <summary>
    /// 新建或导入文件对话框的结果：FileName 为导入文件的路径，FileBGDM 为表格代码，
    /// FileType 为文件名称（列表中显示的文字），IsNew 为新建（true）或导入（false）。
    /// </summary>
    public class ImportedFile
    {
        public string FileName { get; set; }
        public string FileBGDM { get; set; }
        public string FileType { get; set; }
        public bool IsNew { get; set; }
    }
}
