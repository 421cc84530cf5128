namespace BLL
{
    /// <summary>
    /// 主窗口树列表节点的 Tag：StateTag 为节点的勾选状态（CheckState，未设置时为 null），
    /// DataTag 为节点所代表的对象（ShenQingListFiles、ShenQingXX、ShenQingWJ、AnJuan 或 TongZhiShu）。
    /// </summary>
    public class ExtendTag
    {
        public ExtendTag()
        {
        }

        public ExtendTag(object dataTag)
        {
            DataTag = dataTag;
        }

        public object StateTag { get; set; }
        public object DataTag { get; set; }
    }
}
