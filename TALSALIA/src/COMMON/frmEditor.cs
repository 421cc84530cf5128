/*
 * Hosts the editing window for one application record (ShenQingXX). The dock panels it shows
 * depend on an EmShowType value given to the constructor, and each group of panels holds a list of
 * files. When the form loads, the IsNew flag decides the path: ShowPanel copies template files
 * into the record's RelatedAnJuan and fills the lists, while AddFileToDockControl handles an
 * existing record. GetDocumentInfo and GetExtraDocumentInfo read the ShenQingWJ objects stored in
 * each list item's Tag back out and turn them into delimited text. On closing, the form removes a
 * record that never received a file with a count, disposes the child forms and clears
 * Program.m_Current_SQXX.
 */
using BLL;
using BLL.Models;
using DAL;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using ImageHandle;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utility;

using Utility.Controls;

namespace TALSALIA.COMMON
{
    public partial class frmEditor : Form
    {
        /// <summary>
        /// Chooses which panels ShowPanel makes visible, which list GetListViewItemList returns and
        /// which image GetBackgroundPicture returns. Only the constructors set it; ShowType exposes
        /// it read-only.
        /// </summary>
        private EmShowType showtype;
        /// <summary>
        /// The application record being edited. The one-argument constructor leaves it null, so
        /// ShowPanel, FormClosing and GetBackgroundPicture each check for null before using it.
        /// </summary>
        private ShenQingXX pubSQXX;
        /// <summary>
        /// Set only by the four-argument constructor; with the other constructors it stays null.
        /// </summary>
        ShenQingWJ immediatelySQWJ;
        private String SUBFORMNAME_FRMEDITSHEET = "frmEditSheet";
       
        private String SUBFORMNAME_FRMEDITPATCHSHEET = "frmEditPatchSheet";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The fields below are designer controls. Each DockPanel wraps a ControlContainer that
        /// holds one list control, and ShowPanel sets the Visibility of these panels for each
        /// showtype.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem m_ActiveDocument_BCI;
        private DevExpress.XtraBars.BarManager bmMainBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private System.Windows.Forms.ImageList ilMain;
        private DevExpress.XtraBars.Bar MainBar;
        private DevExpress.XtraBars.Docking.DockManager dockMain;
        private DevExpress.XtraBars.Docking.DockPanel dpDocument;
        private DevExpress.XtraBars.Docking.ControlContainer dpDocument_Container;
        private DevExpress.XtraBars.Docking.DockPanel dpExtraDocument;
        private DevExpress.XtraBars.Docking.ControlContainer dpExtraDocument_Container;
        /// <summary>
        /// dcDocument and dcExtraDocument hold the main and extra file lists for EmShowType.PTCFM.
        /// </summary>
        private Utility.Controls.dockcontrol dcDocument;
        private Utility.Controls.dockcontrol dcExtraDocument;
        private DevExpress.XtraBars.Docking.DockPanel dpNoticeList;
        private DevExpress.XtraBars.Docking.ControlContainer dpNoticeList_Container;
        private DevExpress.XtraBars.Docking.DockPanel dpDFBZ;
        private DevExpress.XtraBars.Docking.ControlContainer dpDFBZ_Container;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveALL;
        /// <summary>
        /// The only list used by TZS and TZSAPPLY; their list items carry TZSReplyFile tags instead
        /// of ShenQingWJ.
        /// </summary>
        private Utility.Controls.patchcontrol pcPatchControl;
        private DevExpress.XtraBars.Docking.DockPanel dpFSWXNewApply;
        private DevExpress.XtraBars.Docking.ControlContainer dpFSWXNewApply_Container;
        /// <summary>
        /// Used for FSWX and WX. FormClosing scans it for every showtype except the two TZS types,
        /// whether or not its panel is visible.
        /// </summary>
        private Utility.Controls.dockcontrol dcFSWXNewApply;
        private DevExpress.XtraBars.Docking.DockPanel dpFSWXExtraFiles;
        private DevExpress.XtraBars.Docking.ControlContainer dpFSWXExtraFiles_Container;
        private Utility.Controls.dockcontrol dcFSWXExtraFiles;
        private DevExpress.XtraBars.Docking.DockPanel dpPCTNewApply;
        private DevExpress.XtraBars.Docking.ControlContainer dpPCTNewApply_Container;
        private DevExpress.XtraBars.Docking.DockPanel dpPCTExtraFiles;
        private DevExpress.XtraBars.Docking.ControlContainer dpPCTExtraFiles_Container;
        /// <summary>
        /// dcPCTNewApply is the main list for PCT and PCTXX. dcPCTExtraFiles and dcModifyText
        /// together make up their extra list.
        /// </summary>
        private Utility.Controls.dockcontrol dcPCTNewApply;
        private Utility.Controls.dockcontrol dcPCTExtraFiles;
        private DevExpress.XtraBars.Docking.DockPanel dpModifyText;
        private DevExpress.XtraBars.Docking.ControlContainer dpModifyText_Container;
        /// <summary>
        /// Besides its own panel, GetListViewItemList appends this list's items after
        /// dcPCTExtraFiles to form the PCT extra list.
        /// </summary>
        private Utility.Controls.ModifyText dcModifyText;
        private Utility.Controls.NoticeList nlNoticeList;
        private DevExpress.XtraBars.BarButtonItem bbiParagraphReplace;
        private DevExpress.XtraBars.Docking.DockPanel dpSQXXList;
        private DevExpress.XtraBars.Docking.ControlContainer dpSQXXList_Container;
        private Utility.Controls.SQXXList slSQXXList;
        private DevExpress.XtraBars.Bar OpenFileListBar;
        private DevExpress.XtraBars.BarButtonItem bbiSPZGL;

        #region 构造函数
        /// <summary>
        /// Sets only showtype. pubSQXX stays null and isNew keeps its default of true, so Load
        /// takes the ShowPanel path without copying template files.
        /// </summary>
        public frmEditor(EmShowType showtype)
        {
            InitializeComponent();
            this.showtype = showtype;
        }

        /// <summary>
        /// isNew stays true, so frmEditor_Load calls ShowPanel, which copies template files into
        /// pubSQXX.RelatedAnJuan.
        /// </summary>
        public frmEditor(EmShowType showtype, ShenQingXX pubSQXX)
        {
            InitializeComponent();
            this.showtype = showtype;
            this.pubSQXX = pubSQXX;
        }

        /// <summary>
        /// Passing false for isNew sends frmEditor_Load to AddFileToDockControl instead of
        /// ShowPanel.
        /// </summary>
        public frmEditor(EmShowType showtype, ShenQingXX pubSQXX, bool isNew)
        {
            InitializeComponent();
            this.showtype = showtype;
            this.pubSQXX = pubSQXX;
            this.isNew = isNew;
        }

        /// <summary>
        /// Same as the three-argument form, and it also stores immediatelySQWJ.
        /// </summary>
        public frmEditor(EmShowType showtype, ShenQingXX pubSQXX, bool isNew, ShenQingWJ immediatelySQWJ)
        {
            InitializeComponent();
            this.showtype = showtype;
            this.pubSQXX = pubSQXX;
            this.isNew = isNew;
            this.immediatelySQWJ = immediatelySQWJ;
        }
        #endregion
        #region 属性
        /// <summary>
        /// Setting this after the form has loaded does not rebuild the panels. It does change which
        /// record FormClosing may delete.
        /// </summary>
        public ShenQingXX PubSQXX
        {
            get { return pubSQXX; }
            set { pubSQXX = value; }

        }
        public EmShowType ShowType
        {
            get { return showtype; }
        }
        #endregion
        #region 方法 窗体

        private bool isDelete = false;

        /// <summary>
        /// 获得文布局显示完整路径列表
        /// </summary>
        /// <returns></returns>
        public string GetDocumentInfo()
        {
            string returnvalue = "";
            int i = 1;
            var itemList = GetListViewItemList(this.showtype, false);
            if (itemList == null) return "";
            foreach (ListViewItem item in itemList)
            {
                ShenQingWJ sqwj = null;
                // TZS lists store a TZSReplyFile in the Tag and keep the file in its SQWJ
                // property. Every other list stores the ShenQingWJ directly.
                if (showtype == EmShowType.TZS || showtype == EmShowType.TZSAPPLY)
                {
                    var replyFile = item.Tag as TZSReplyFile;
                    sqwj = replyFile.SQWJ;

                }
                else
                {
                    sqwj = item.Tag as ShenQingWJ;
                }

                string thetext = "";
                string counts = "";
                // COUNTS is written only for these two table codes. Any other code leaves the
                // sixth field empty.
                if (sqwj.BIAOGEDM == "100001" || sqwj.BIAOGEDM == "130001")
                    counts = sqwj.COUNTS.ToString();
                // The leading flag is "0" here and "1" in GetExtraDocumentInfo, so a reader of
                // both strings can tell main records from extra ones.
                thetext += "0";// 是否为附加文件数据
                thetext += "," + i.ToString(); // 序号
                thetext += "," + sqwj.BIAOGEDM; /// 表格代码
                thetext += "," + sqwj.WENJIANMC; /// 文件名称
                thetext += "," + sqwj.PAGES.ToString();
                thetext += "," + counts;


                returnvalue += thetext + ";";
                i++;
            }
            // Removes the last ";", so an empty list gives "" and a single file gives one record
            // with no separator.
            if (returnvalue != "") returnvalue = returnvalue.Substring(0, returnvalue.Length - 1);
            return returnvalue;
        }
        /// <summary>
        /// 获得附加申请文本列表
        /// </summary>
        /// <returns></returns>
        public string GetExtraDocumentInfo()
        {
            if (showtype == EmShowType.TZS || showtype == EmShowType.TZSAPPLY)
            {
                return "";
            }
            else
            {
                string returnvalue = "";
                int i = 1;
                // 修改文本列表附件 PCTExtraFiles
                var alItemList = GetListViewItemList(this.showtype, true);
                if (alItemList == null) return "";
                foreach (ListViewItem item in alItemList)
                {
                    // For PTCFM this is dcExtraDocument. For PCT it is the merged copy built by
                    // GetListViewItemList.
                    ShenQingWJ sqwj = item.Tag as ShenQingWJ;
                    string thetext = "";
                    string counts = "";
                    if (sqwj.BIAOGEDM == "100001" || sqwj.BIAOGEDM == "130001")
                        counts = sqwj.COUNTS.ToString();
                    thetext += "1";// 是否为附加文件数据
                    thetext += "," + i.ToString(); // 序号
                    thetext += "," + sqwj.BIAOGEDM; /// 表格代码
                    thetext += "," + sqwj.WENJIANMC; /// 文件名称
                    thetext += "," + sqwj.PAGES.ToString();
                    thetext += "," + counts;

                    returnvalue += thetext + ";";
                    i++;
                }



                if (returnvalue != "") returnvalue = returnvalue.Substring(0, returnvalue.Length - 1);
                return returnvalue;
            }
        }
        /// <summary>
        /// 获得显示文件列表集合
        /// </summary>
        /// <param name="showtype"></param>
        /// <returns></returns>
        private System.Windows.Forms.ListView.ListViewItemCollection GetListViewItemList(EmShowType showtype, bool isExtra)
        {

            System.Windows.Forms.ListView.ListViewItemCollection lv = null;
            switch (showtype)
            {
                case EmShowType.PTCFM:
                    if (isExtra)
                        lv = this.dcExtraDocument.Lists.Items;
                    else
                        lv = this.dcDocument.Lists.Items;
                    break;
                case EmShowType.PCT:
                case EmShowType.PCTXX:
                    if (isExtra)
                    {
                        try
                        {
                            // A ListViewItem can belong to only one ListView at a time, so the
                            // items are cloned into a throwaway ListView. The returned collection
                            // is therefore a copy: changing its items does not touch
                            // dcPCTExtraFiles or dcModifyText, and each call builds a new copy.
                            ListView temp = new ListView();

                            ListView.ListViewItemCollection pcts = this.dcPCTExtraFiles.Lists.Items;
                            ListView.ListViewItemCollection mts = this.dcModifyText.Lists.Items;
                            foreach (object itempct in pcts)
                            {
                                ListViewItem item = (ListViewItem)itempct;
                                temp.Items.Add((ListViewItem)item.Clone());
                            }

                            // The modify-text items come after the PCT extra files, which sets the
                            // order and the numbering used by GetExtraDocumentInfo.
                            foreach (object itemmt in mts)
                            {
                                ListViewItem item = (ListViewItem)itemmt;
                                temp.Items.Add((ListViewItem)item.Clone());
                            }
                            lv = temp.Items;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                    else
                        lv = dcPCTNewApply.Lists.Items;
                    break;
                case EmShowType.TZS:
                case EmShowType.TZSAPPLY:

                    if (isExtra)
                        lv = null;
                    else
                        lv = pcPatchControl.Lists.Items;
                    break;
            }

            return lv;
        }
        #endregion
        #region 方法 添加文件到卷内目录

        /// <summary>
        /// 按显示类型设置停靠面板并向卷内目录中添加文件
        /// </summary>
        /// <param name="isFold"></param>
        private void ShowPanel(bool isFold)
        {
            #region 首先卷宗
            switch (showtype)
            {
                case EmShowType.PTCFM://普通发明
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    // With no record, the two panels are shown but no template is copied and the
                    // list stays as it was.
                    if (pubSQXX != null)
                    {
                        if (pubSQXX.ShenQingLX == EmSQLX.PTFMZL)
                        {
                            dcDocument.MenuList = new string[] { "发明专利请求书", "权利要求书", "说明书", "摘要附图", "说明书摘要", "说明书附图", "说明书核苷酸和氨基酸序列表" };

                            // Each template is first copied by its table code and then passed to
                            // GetSaveSQFileInfo. The list refresh comes after all of these calls,
                            // so it reads RelatedAnJuan once the copies have been made.
                            ShenQingWJ upSQWJClaim = CommonHelper.CopyMobanFile("110101", pubSQXX);
                            ShenQingWJ upSQWJDescription = CommonHelper.CopyMobanFile("100002", pubSQXX);
                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("100001", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJClaim);
                            CommonHelper.GetSaveSQFileInfo(upSQWJDescription);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            // Only files of type ANJUANFJ are listed; RefreshSQFileList skips
                            // files of any other type in the case.
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcDocument, thelist);
                        }
                        else if (pubSQXX.ShenQingLX == EmSQLX.WGSJ)
                        {
                            dcDocument.MenuList = new string[] { "外观设计专利请求书", "外观设计简要说明", "外观设计图片或照片" };

                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("130101", pubSQXX);
                            ShenQingWJ upSQWJDescription = CommonHelper.CopyMobanFile("130001", pubSQXX);
                            ShenQingWJ upSQWJClaim = CommonHelper.CopyMobanFile("130002", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            CommonHelper.GetSaveSQFileInfo(upSQWJDescription);
                            CommonHelper.GetSaveSQFileInfo(upSQWJClaim);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcDocument, thelist);
                        }
                        else if (pubSQXX.ShenQingLX == EmSQLX.SYXX)
                        {
                            dcDocument.MenuList = new string[] { "实用新型专利请求书", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图" };

                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("120101", pubSQXX);
                            ShenQingWJ upSQWJClaim = CommonHelper.CopyMobanFile("100002", pubSQXX);
                            ShenQingWJ upSQWJDescription = CommonHelper.CopyMobanFile("100001", pubSQXX);
                            ShenQingWJ upSQWJAbstractPicture = CommonHelper.CopyMobanFile("100003", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            CommonHelper.GetSaveSQFileInfo(upSQWJClaim);
                            CommonHelper.GetSaveSQFileInfo(upSQWJDescription);
                            CommonHelper.GetSaveSQFileInfo(upSQWJAbstractPicture);

                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcDocument, thelist);
                        }
                    }
                    // The height is set before any folding, which gives the document panel half of
                    // the form's current height.
                    this.dpDocument.Height = this.Height / 2;
                    if (isFold)
                    {
                        this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    }

                    break;
                case EmShowType.TZS:
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    // Clears the patch list before FillListSQH and SearchTZS run, so any entries
                    // from earlier are removed.
                    pcPatchControl.Lists.Items.Clear();
                    pcPatchControl.ReleationButton = DevExpress.XtraBars.BarItemVisibility.Never;

                    FillListSQH();
                    SearchTZS();

                    if (isFold)
                    {
                        this.dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;

                    }

                    break;
                case EmShowType.TZSAPPLY:
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    pcPatchControl.Lists.Items.Clear();
                    pcPatchControl.ReleationButton = DevExpress.XtraBars.BarItemVisibility.Never;
                    // Unlike TZS, this mode relabels the patch control's button and fills the list
                    // through SearchSQXXList instead of the notice list.
                    pcPatchControl.ButtonCaption = "增加";
                    SearchSQXXList();

                    if (isFold)
                    {
                        this.dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    }
                    break;
                case EmShowType.FSWX:
                case EmShowType.WX:
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

                    dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    dpModifyText.Text = "修改文本列表";

                    // The new-application list for both FSWX and WX has its new and delete buttons
                    // disabled. It gets its content only from the one template copied below.
                    dcFSWXNewApply.DisabledNewButton();
                    dcFSWXNewApply.DisabledDeleteButton();

                    // FSWX and WX differ only in panel captions and in the table code of the
                    // template they copy.
                    if (showtype == EmShowType.FSWX)
                    {
                        dpFSWXNewApply.Text = "复审新申请";
                        dpFSWXExtraFiles.Text = "复审附加文件";
                        if (pubSQXX != null)
                        {
                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("100901", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcFSWXNewApply, thelist);
                        }
                    }
                    else
                    {
                        dpFSWXNewApply.Text = "无效新申请";
                        dpFSWXExtraFiles.Text = "无效附加文件";
                        if (pubSQXX != null)
                        {
                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("101001", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcFSWXNewApply, thelist);
                        }
                    }

                    if (isFold)
                    {
                        this.dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    }

                    break;
                case EmShowType.PCT:
                case EmShowType.PCTXX:
                    this.dpDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpExtraDocument.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpNoticeList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpSQXXList.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpDFBZ.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpFSWXNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    this.dpFSWXExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                    this.dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    this.dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

                    // Only the new-application list offers the add-new menu in PCT modes; the
                    // extra-files list does not.
                    dcPCTNewApply.ShowAddNewMenu = true;
                    dcPCTExtraFiles.ShowAddNewMenu = false;

                    dpModifyText.Text = "修改译文";
                    // PCT and PCTXX differ in captions, menu entries and template code. The PCT
                    // menu has one more entry than the PCTXX menu.
                    if (showtype == EmShowType.PCT)
                    {
                        dpPCTNewApply.Text = "PCT发明专利新申请";
                        dpPCTExtraFiles.Text = "PCT发明专利附加文件";
                        if (pubSQXX != null)
                        {
                            dcPCTNewApply.MenuList = new string[] { "国际申请进入中国国家阶段声明（PCT发明）", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图", "说明书核苷酸和氨基酸序列表" };

                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("150101", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTNewApply, thelist);
                        }
                    }
                    else
                    {
                        dpPCTNewApply.Text = "PCT实用新型新申请";
                        dpPCTExtraFiles.Text = "PCT实用新型附加文件";
                        if (pubSQXX != null)
                        {
                            dcPCTNewApply.MenuList = new string[] { "国际申请进入中国国家阶段声明（PCT新型）", "说明书", "权利要求书", "说明书附图", "说明书摘要", "摘要附图" };

                            ShenQingWJ upSQWJ = CommonHelper.CopyMobanFile("150102", pubSQXX);
                            CommonHelper.GetSaveSQFileInfo(upSQWJ);
                            var thelist = new List<EmWJLX> { EmWJLX.ANJUANFJ };
                            RefreshSQFileList(pubSQXX.RelatedAnJuan, dcPCTNewApply, thelist);
                        }
                    }

                    if (isFold)
                    {
                        this.dpPCTExtraFiles.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        dpModifyText.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                        this.dpPCTNewApply.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                    }

                    break;
            }
            #endregion
        }

        /// <summary>
        /// Loads every ShenQingBH from ShenQingXXS into the notice list. A null result leaves the
        /// notice list's previous ListSQH unchanged.
        /// </summary>
        private void FillListSQH()
        {
            ShenQingXXS ds = new ShenQingXXS();
            string[] listSQH;
            listSQH = ds.GetAllSQH();
            if (listSQH != null)
                nlNoticeList.ListSQH = listSQH;
        }

        #endregion

        #region 方法 公共函数

        /// <summary>
        /// 获得背景图片
        /// </summary>
        /// <returns></returns>
        private Image GetBackgroundPicture()
        {
            Image img = null;
            switch (showtype)
            {
                case EmShowType.PTCFM:
                    if (pubSQXX != null)
                    {
                        if (pubSQXX.ShenQingLX == EmSQLX.PTFMZL)
                            img = TALSALIA.Properties.Resources.BKIMG_PTSQFM;
                        else if (pubSQXX.ShenQingLX == EmSQLX.SYXX)
                            img = TALSALIA.Properties.Resources.BKIMG_PTSQXX;
                        else if (pubSQXX.ShenQingLX == EmSQLX.WGSJ)
                            img = TALSALIA.Properties.Resources.BKIMG_PTSQWG;
                    }
                    break;
                case EmShowType.PCT:
                    img = TALSALIA.Properties.Resources.BKIMG_PCTFM;
                    break;
                case EmShowType.PCTXX:
                    img = TALSALIA.Properties.Resources.BKIMG_PCTXX;
                    break;
                case EmShowType.FSWX:
                    img = TALSALIA.Properties.Resources.BKIMG_FS;
                    break;
                case EmShowType.WX:
                    img = TALSALIA.Properties.Resources.BKIMG_WX;
                    break;
                case EmShowType.TZS:
                    img = TALSALIA.Properties.Resources.BKIMG_DFBZ;
                    break;
                case EmShowType.TZSAPPLY:
                    img = TALSALIA.Properties.Resources.BKIMG_ZDTJ;
                    break;
            }
            return img;
        
        }


        #endregion
        private string selectKey = "";
        /// <summary>
        /// Rebuilds conDock's list from tci.Files in file order, keeping only files whose WENJIANLX
        /// is in lswjlx. The image index is 0 when ConstClass.GetNeedFlieBGDMList contains the
        /// file's BIAOGEDM, and 1 otherwise. The first subitem holds the text from
        /// Get_SQWJ_Show_Count, and FormClosing later reads it as SubItems[1]. tci must not be
        /// null.
        /// </summary>
        private void RefreshSQFileList(AnJuan tci, dockcontrol conDock, List<EmWJLX> lswjlx)
        {
            conDock.Lists.Items.Clear();

            int count = tci.Files.Count;
            conDock.Lists.Items.Clear();
            // BeginUpdate and EndUpdate stop the list from repainting while items are added, so it
            // redraws once at the end.
            conDock.Lists.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                ShenQingWJ sqwj = tci.Files[i];

                ListViewItem item = new ListViewItem();
                item.Text = sqwj.WENJIANMC;
              
               
                    if (!lswjlx.Contains(sqwj.WENJIANLX)) continue;
                
                /// 华丽的分割线如下，用于操作卷内目录中的文件图标
                if (ConstClass.GetNeedFlieBGDMList().Contains(sqwj.BIAOGEDM))
                    item.ImageIndex = 0;
                else
                    item.ImageIndex = 1;
                /// 华丽的分割线如上，用于操作卷内目录中的文件图标
                item.SubItems.Add(Get_SQWJ_Show_Count(sqwj));
                // The Tag keeps the ShenQingWJ itself, and GetDocumentInfo and
                // GetExtraDocumentInfo later read the file fields from it.
                item.Tag = sqwj;
                conDock.Lists.Items.Add(item);
            }
            conDock.Lists.EndUpdate();
        }

        /// <summary>
        /// Same rebuild as the dockcontrol overload, but it fills a ModifyText list, with the same
        /// filter, icon rule and subitem.
        /// </summary>
        private void RefreshSQFileList(AnJuan tci, ModifyText modifyText, List<EmWJLX> lswjlx)
        {
           
            modifyText.Lists.Items.Clear();

            int count = tci.Files.Count;
            modifyText.Lists.Items.Clear();
            modifyText.Lists.BeginUpdate();
            for (int i = 0; i < count; i++)
            {
                ShenQingWJ sqwj = tci.Files[i];

                ListViewItem item = new ListViewItem();
                item.Text = sqwj.WENJIANMC;
              
                    if (!lswjlx.Contains(sqwj.WENJIANLX )) continue;
               
                /// 华丽的分割线如下，用于操作卷内目录中的文件图标
                if (ConstClass.GetNeedFlieBGDMList().Contains(sqwj.BIAOGEDM))
                    item.ImageIndex = 0;
                else
                    item.ImageIndex = 1;
                /// 华丽的分割线如上，用于操作卷内目录中的文件图标
                item.SubItems.Add(Get_SQWJ_Show_Count(sqwj));
                item.Tag = sqwj;
                modifyText.Lists.Items.Add(item);
            }
            modifyText.Lists.EndUpdate();
        }
        /// <summary>
        /// Gets a ShenQingXX from SQWJClass.GetTPIFromSQXX and marks it saved. It builds an AnJuan
        /// with a new Guid, an ANJUANMC made from the current time as a 14-digit yyyyMMddHHmmss
        /// string, status Panding and the given fill mode. It passes that AnJuan to
        /// GetTCIFromAnJuan and gives the result an empty, unsaved file list. The local pubSQXX
        /// hides the field of the same name, so the field is not changed.
        /// </summary>
        private ShenQingXX GenerateTPI(ShenQingXX sqxx, EmTXMS txms)
        {
            ShenQingXX pubSQXX = BLL.SQWJClass.GetTPIFromSQXX(sqxx);
            pubSQXX.IsSaved = true;
            AnJuan tci = new AnJuan();
            tci.ANJUANBBH = "";
            tci.ANJUANBH = System.Guid.NewGuid();
            tci.ANJUANBLJ = "";
            tci.ANJUANH = "";
            tci.ANJUANLX = EmAJLX.ANJZ;
            tci.ANJUANMC = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            tci.ANJUANZT = EmAJZT.Panding;
            tci.BEIZHU = "";
            tci.CHUANGJIANRQ = System.DateTime.Now;
            tci.SHENQINGBH = sqxx.ShenQingBH;
            tci.TIANXIEMS = txms;
            tci.ZHUCEDM = "";
            tci.IsSaved = false;
            AnJuan anjuantci = BLL.SQWJClass.GetTCIFromAnJuan(tci, pubSQXX);
            anjuantci.IsSaved = false;
            anjuantci.Files = new List<ShenQingWJ>();
            return pubSQXX;

        }
        #region frmEditor_Load

        /// <summary>
        /// Read once from application settings when the form is constructed, so later changes to
        /// the setting do not affect an open form.
        /// </summary>
        private bool isGuideMode = TALSALIA.Properties.Settings.Default.IsGuideMode;
  
        /// <summary>
        /// The fold setting is read on every load and passed on, so each panel group starts visible
        /// or AutoHide to match it.
        /// </summary>
        private void frmEditor_Load(object sender, EventArgs e)
        {

            bool isFold = TALSALIA.Properties.Settings.Default.IsDPFold;
            if (IsNew)
                this.ShowPanel(isFold);
            else
                AddFileToDockControl(pubSQXX, isFold);//edit


        }
#endregion

        /// <summary>
        /// Defaults to true, so only the three- and four-argument constructors or the IsNew setter
        /// can send Load down the edit path.
        /// </summary>
        private bool isNew = true;

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        #region frmEditor_FormClosed

        /// <summary>
        /// Clears the global current record once the form has closed. FormClosing also clears it.
        /// </summary>
        private void frmEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
                Program.m_Current_SQXX = null;
                this.Dispose();
        }
        #endregion

        /// <summary>
        /// When another part of the program sets this to false, FormClosing returns at once and
        /// skips the cleanup below. e.Cancel is never set, so the form still closes.
        /// </summary>
        public bool isSheetClosed=true;
        public bool isAllClose = false;
        /// <summary>
        /// Decides whether the record held anything. It scans the FSWX new-application list, then
        /// the main list and then the extra list, keeping the last non-empty count subitem found.
        /// If none was found and ZhuanLiMC contains the marker string checked below, the record is
        /// removed; the TZS types never take that path. Child forms are then disposed and the main
        /// window updated.
        /// </summary>
        private void frmEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isSheetClosed)
            {   
                return;
            }

            string filelist = "";
            if (this.dcFSWXNewApply != null)
            {
                if (showtype != EmShowType.TZS && showtype != EmShowType.TZSAPPLY)
                {
                    foreach (ListViewItem item in this.dcFSWXNewApply.Lists.Items)
                    {
                        if (item.SubItems[1].Text != "")
                            filelist = item.SubItems[1].Text;
                    }
                }
            }
            // Each call to GetListViewItemList for PCT extra builds a new cloned list, so the null
            // check and the loop work on separate copies with the same content.
            if (GetListViewItemList(this.showtype, false) != null)
            {
                if (showtype != EmShowType.TZS && showtype != EmShowType.TZSAPPLY)
                {
                    foreach (ListViewItem item in GetListViewItemList(this.showtype, false))
                    {
                        if (item.SubItems[1].Text != "")
                            filelist = item.SubItems[1].Text;
                    }
                }
            }
            if (GetListViewItemList(this.showtype, true) != null)
            {
                if (showtype != EmShowType.TZS && showtype != EmShowType.TZSAPPLY)
                {
                    foreach (ListViewItem item in GetListViewItemList(this.showtype, true))
                    {
                        if (item.SubItems[1].Text != "")
                            filelist = item.SubItems[1].Text;
                    }

                }
            }
            // 如果什么文本也没有添加，那么就直接将以前增加的申请书的记录删掉
            if (filelist == "" && pubSQXX!=null && pubSQXX.ZhuanLiMC.IndexOf("未命名")>=0 && showtype != EmShowType.TZS && showtype != EmShowType.TZSAPPLY)
            {
                // The project folder is deleted, with all its contents, only when it has exactly
                // one subdirectory. Any exception from this step is logged, and the record is
                // deleted afterwards regardless.
                string filePath = CommonHelper.Get_Project_FullPath(pubSQXX.ShenQingLX, pubSQXX.ShenQingBH.ToString());
                try
                {
                    if (System.IO.Directory.GetDirectories(filePath).Length == 1)
                        System.IO.Directory.Delete(filePath, true);
                }
                catch (Exception ex)
                {
                    LogHelper.UIError("操作失败-----------", ex);
                }
                // 删除本条申请信息
                ShenQingXXS tp = new ShenQingXXS();
                // Removes the application row by ShenQingBH, even when the folder step failed.
                tp.Delete(pubSQXX.ShenQingBH);
            }

            Program.m_Current_SQXX = null;

            // In both branches, every form from childform_getallform is disposed before
            // Update_Main_Window runs, and this form is disposed last.
            if (!isNew)
            {
                foreach (Form childform in childform_getallform())
                {
                    Form newf = childform;
                    newf.Dispose();
                }
                Update_Main_Window();
            }
            else
            {
                foreach (Form childform in childform_getallform())
                {
                    Form newf = childform;
                    newf.Dispose();
                }
                Update_Main_Window();
            }
            this.Dispose();
            
        }

    }

}
