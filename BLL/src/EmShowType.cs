/*
 * Show modes: seven base values, many aliases of them, and eleven further modes with explicit
 * values.
 */
using System.Windows.Forms;

using Model;
using DAL;
using Utility;
using ImageHandle;

namespace BLL
{
    /// <summary>
    /// No explicit values, so members number from 0 in this order.
    /// </summary>
    public enum EmShowType
    {
        /// <summary>
        /// PTSQ through ZDTJ take 0 to 6, and the aliases share these values. As a result, ToString
        /// on such a value may return any name with that value, and two aliases of one value cannot
        /// both be case labels in the same switch.
        /// </summary>
        PTSQ,
        PCTFM,
        PCTXX,
        FS,
        WX,
        DFBZ,
        ZDTJ,
        // The menus', editor panels' and dialogs' names for the same seven modes.
        PTCFM = PTSQ, PuTongShenQing = PTSQ, NORMAL = PTSQ, emGuideSQ = PTSQ,
        编辑申请_国内发明审查 = PTSQ, 编辑申请_国内实用新型 = PTSQ, 编辑申请_国内外观设计 = PTSQ,
        PCT = PCTFM, PCTanCe = PCTFM, PCT_FAMING = PCTFM, emToPCTSQ = PCTFM, PCTNewApply = PCTFM, 变更授权委托书 = PCTFM,
        PCXiuGai = PCTXX, PCT_XINGSHI = PCTXX, emModifyPCTText = PCTXX, PCTNewAlone = PCTXX, 变更声明 = PCTXX,
        FSWX = FS, FuShiDaiLiWeiTuo_FuShi = FS, FJ_FAMING = FS, emFSWX = FS, FSWXNewApply = FS, 非实物生物物申请 = FS,
        FuShiDaiLiWeiTuo_WeiTuo = WX, FJ_XINGSHI = WX, emWXXG = WX, FSWXNewAlone = WX, 微生物申请 = WX,
        TZS = DFBZ, CustomApply = DFBZ, ZiXingShiShen = DFBZ, PATCH = DFBZ, emAddInformation = DFBZ, PatchReply = DFBZ,
        公开专利权异议程序 = DFBZ, 变更文件管理 = DFBZ, 发文返回 = DFBZ, OFFICEANDXML = DFBZ,
        TZSAPPLY = ZDTJ, CustomSubmit = ZDTJ, ShenXingShenLi = ZDTJ, WAIGUAN = ZDTJ, emFreeFill = ZDTJ, PatchAlone = ZDTJ,
        PCT答复修改意见书 = ZDTJ, 补缴专利文件 = ZDTJ, 指定通知书 = ZDTJ, ONLYXML = ZDTJ,
        /// <summary>
        /// Explicit values start at 7, right after ZDTJ, so they never collide with the aliases.
        /// </summary>
        编辑申请_国内微生物菌种 = 7,
        编辑申请_国内遗传资源 = 8,
        编辑申请_PCT视同 = 9,
        编辑申请_国内视同本 = 10,
        OPEN_BUQIAN_FUXIE_WENDANG = 11,
        OPEN_BUQIAN_XINJIAN_WENDANG = 12,
        OPEN_XINGZHENGSQ_BUZHENG_WENDANG = 13,
        三机关 = 14,
        司法保护 = 15,
        import = 16,
        ReferenceNoticeCase = 17
    }
}
