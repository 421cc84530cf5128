using System.Data;

namespace TALSALIA.REI
{
    /// <summary>
    /// 专利申请数据集（无效宣告请求书向导持有，未放入任何表）
    /// </summary>
    public class 专利申请 : DataSet
    {
    }
}
