/*
 * Rebuilds the main TreeList tlvMain for whichever box MainStatus names, but only when
 * need_refresh_treelist is set, and the flag is cleared first. Summary boxes get two fixed columns
 * and one count row per category. List boxes load application files, cases or notices through the
 * BLL query classes and drop records that fail the type, quick-search or advanced conditions. The
 * remaining records are grouped into root, case and file rows whose ExtendTag carries the model
 * object that other handlers read back. Each branch also moves the tvBoxes focus to the matching
 * box node. After the switch, the condition status and new-notice count are updated and a saved
 * notice row is searched for and focused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxEvneTro;
using BLL;
using BLL.Models;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Model;

namespace TALSALIA.COMMON {
    /// <summary>
    /// 驱动软件操作主界面
    /// </summary>
    public partial class frmMain : Form {
        #region #UpdateMainTreeListView 根据当前显示状态刷新主视图
        /// <summary>
        /// The short overload passes no type and no advanced options. It suits mode 0 and the
        /// quick-search mode. Mode 3 needs the full overload, because the advanced branches read
        /// ssoi.Type.
        /// </summary>
        private void UpdateMainTreeListView(int i_type = 0) { UpdateMainTreeListView(i_type, null, null); }

        /// <summary>
        /// 根据当前显示状态刷新主视图
        /// </summary>
        private void UpdateMainTreeListView(int i_type, EmSQLX? e_sqlx, SeneriorSeekOptionItem ssoi) {
            // The refresh flag acts as a one-shot gate. When nothing about the box has changed,
            // the tree is left as it is. Callers that need a rebuild must set
            // need_refresh_treelist to true before calling.
            if (!this.need_refresh_treelist)  //状态无改变，仅则选定状态的不同，不刷新树
                return;

            // The flag is cleared before the rebuild starts rather than after. A second call made
            // while this one runs, or after it throws, returns at once instead of rebuilding
            // again.
            this.need_refresh_treelist = false; //恢复初始设置

            // Each box defines its own column set, and node values are matched to columns by
            // position. The old columns and nodes must both be removed before any branch adds its
            // own.
            this.tlvMain.Columns.Clear();
            this.tlvMain.Nodes.Clear();

            // Any text in the quick-search box forces quick-filter mode, whatever i_type the
            // caller passed. This also switches off advanced filtering for this refresh.
            if (this.txtInputConditions.Text != "")
            {
                i_type = 2;
            }

            // The variables below are shared by every case of the switch. Each case that uses a
            // list or dictionary assigns a fresh instance before its loop, so nothing carries over
            // from an earlier case.
            TreeListColumn col = null;
            // node always refers to the row appended last. Each branch sets its images and tag
            // right after AppendNode returns it.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
            // Lxs and Bian are only filled by the summary boxes, where they become the count
            // column of the two fixed rows.
            int Lxs = 0;  //立项书数量（按类型过滤条件）
            int Bian = 0; //变更文件数量（按类型过滤条件）
            // id is the 1-based position of a row within its group. It is read from a per-group
            // counter just before the row is appended, so the first child of each group shows 1.
            int id = 0;   //立项书编号，按案卷内部编号排序，从1开始
            // tid plays the same role for notice rows that id plays for file and case rows. It
            // numbers each notice within its application-number group.
            int tid = 0;  //通知书编号

            // The BLL objects are created on every call, so each rebuild queries current data
            // instead of reusing earlier results.
            ShenQingWJS shenQingWJS = new ShenQingWJS(); ;
            AnJuanS anJuanS = new AnJuanS();
            TongZhiShuS tongZhiShuS = new TongZhiShuS();
            ShenQingXXS shenQingXXS = new ShenQingXXS();

            // This status list is shared by the cases that query two statuses at once. Each of
            // them clears it before adding its own pair.
            List<EmAJZT> aj_status_list = new List<EmAJZT>();

            List<ShenQingListFiles> p_list = null;
            List<Guid> lxs_sqh_list = null;
            List<Guid> lxs_ajbh_list = null;
            Dictionary<Guid, int> lxs_sqh_dic = null;
            Dictionary<Guid, int> bgwj_sqh_dic = null;
            List<ShenQingListFiles> bgwj_list = null;

            // Only InvalidOperationException is caught below. Any other exception leaves this
            // method early, skipping the condition-status update, the notice count and the refocus
            // step.
            try {
                // Each case follows the same order: set view options, add columns, load data, then
                // append nodes between BeginUnboundLoad and EndUnboundLoad. Node value arrays are
                // positional, so adding or reordering a column means changing every AppendNode
                // array in that case.
                switch (this.MainStatus) {
                    // Draft box summary: two fixed rows count draft cases of the new-application
                    // type and of the intermediate-file type.
                    case EmListViewShow.DraftWait:

                        // Summary boxes show flat count rows with no root lines, check boxes or
                        // state images. Columns keep fixed widths because AutoWidth is off.
                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // The two counts come from case totals filtered by status and case type.
                        // Type and text filters are not applied here, so the numbers ignore the
                        // search box.
                        Lxs = anJuanS.GetAnJuanNum(EmAJZT.DraftWait, EmAJLX.Lxs);
                        Bian = anJuanS.GetAnJuanNum(EmAJZT.DraftWait, EmAJLX.Bian);

                        // Columns.Add returns the new column, and col is reused for each one.
                        // VisibleIndex sets the left-to-right display order that the value arrays
                        // below must follow.
                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // BeginUnboundLoad suspends redraw while nodes are appended. It must be
                        // paired with EndUnboundLoad on every path. On the exception path the
                        // pairing call is skipped.
                        tlvMain.BeginUnboundLoad();
                        // Each summary row holds two values, a label and a count, matching the two
                        // columns. Counts are converted to text first.
                        node = tlvMain.AppendNode(new object[] { "新申请", Lxs.ToString() }, null);
                        // Image index 0 is used throughout for summary rows, application rows and
                        // flat list rows. Index 1 marks file and notice rows, and index 2 marks
                        // case rows placed under an application.
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "中间文件", Bian.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;

                        tlvMain.ExpandAll();

                        // The left box tree is synced to the node matching this view. That keeps
                        // the two panes consistent when the view was reached some other way than
                        // by clicking the box.
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["DraftBox"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Draft new applications: one root row per application and one child row per
                    // file, numbered within the application.
                    case EmListViewShow.DraftWaitLxs:

                        // List boxes show check boxes and state images, and stretch columns with
                        // AutoWidth.
                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        // The first column has a select-all caption but holds row data: the patent
                        // name on application rows and the file number on file rows.
                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        
                        
                        col = tlvMain.Columns.Add();
                        col.Caption = "文件名称";
                        col.VisibleIndex = 1;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "表格代码";
                        col.VisibleIndex = 3;
                        col.Width = 90;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 4;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "文件状态";
                        col.VisibleIndex = 5;
                        col.Width = 90;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 6;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        // This returns one entry per file. An application with several files
                        // appears several times, which is why the loop below groups rows by
                        // ShenQingBH.
                        p_list = shenQingWJS.GetShenQingXXWJ(EmAJZT.DraftWait, EmAJLX.Lxs);

                        // lxs_sqh_list records which application groups already have a root node.
                        // lxs_sqh_dic holds the running file count per application, used to number
                        // the child rows.
                        lxs_sqh_list = new List<Guid>();
                        lxs_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        // Each record passes the filters in order: type, then quick search, then
                        // advanced options. A failed test skips the record before any row is
                        // created, so an application with no surviving files gets no root row at
                        // all.
                        foreach (ShenQingListFiles p in p_list) {
                            // The type filter is skipped in three cases: i_type 0, advanced mode
                            // (i_type 3), or no type given. Only then does a null e_sqlx let every
                            // record through.
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            // The quick filter applies only in mode 2 with non-empty text. The
                            // field searched depends on GetFilterSeekOption. An option this box
                            // does not list lets every record pass. Matching is a case-sensitive
                            // substring test on the trimmed text.
                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            // Advanced filtering only acts when the search type is XinShenQing.
                            // Any other search type lets every record pass in this box.
                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    // A null SQLX in the advanced options means any application
                                    // type is accepted.
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    // This is a substring test. An empty FMMC matches every name,
                                    // so blank advanced fields act as "any".
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        // The date window includes the whole end day. For example,
                                        // a start on day 3 and an end on day 5 accept times from
                                        // 00:00 on day 3 up to, but not including, 00:00 on day 6.
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            // The type text is converted once per file and reused for the child
                            // row.
                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            // parent_jxs is found on both paths, because a ShenQingBH enters
                            // lxs_sqh_list only when its root row is appended in the same step.
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_jxs = null;
                            // The first file of each application creates its root row, tagged with
                            // that file's record, and starts the counter at 1. Later files search
                            // the root rows for the same ShenQingBH. That search is linear in the
                            // number of roots, and its comparison relies on every root tag holding
                            // a ShenQingListFiles.
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                // The root row fills only the first two columns. The case's
                                // internal number NEIBUBH therefore appears under the file-name
                                // caption.
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC, p.AJ.NEIBUBH }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                // The root tag carries the first file's record. The lookup below
                                // reads SQXX.ShenQingBH back from it to find this group again.
                                node.Tag = new ExtendTag(p);
                                parent_jxs = node;
                                // The list and the counter dictionary are filled together, so the
                                // dictionary read below never misses a key the list contains. For
                                // an application whose three files arrive in list order, the first
                                // creates the root and shows 1, and the next two find the root and
                                // show 2 and 3.
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                                lxs_sqh_dic.Add(p.SQXX.ShenQingBH, 1);
                            }
                            else {
                                // Only root rows are scanned, because application rows are the
                                // only roots in this view.
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_jxs = tn;
                                        // The counter is raised before the row is appended, so the
                                        // second file of a group shows 2, the third 3, and so on.
                                        lxs_sqh_dic[p.SQXX.ShenQingBH]++;
                                        break;
                                    }
                                }
                            }

                            // The number shown in the first column is the file's 1-based position
                            // within its application group.
                            id = lxs_sqh_dic[p.SQXX.ShenQingBH];
                            // This array is positional against the seven columns above: number,
                            // file name, type, form code, creation date, file status, remarks.
                            node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.SQWJ.WENJIANMC, str_leixin, p.SQWJ.BIAOGEDM, p.SQWJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), ConvertEnumText.WJZT(p.SQWJ.WENJIANZT), p.SQWJ.BEIZHU }, parent_jxs);
                            // File rows use image 1 and sit one level below their application row.
                            node.ImageIndex = 1; //选择状态树结点图片
                            node.SelectImageIndex = 1; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            // Child rows are tagged with the file itself, not the list entry. Code
                            // that reads tags must tell root tags (ShenQingListFiles) from child
                            // tags apart.
                            node.Tag = new ExtendTag(p.SQWJ);

                        }
                        tlvMain.ExpandAll();
                        // The keys must match the node names in the box tree. The nested lookup
                        // walks from the box node down to its child.
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["DraftBox"].Nodes["DraftXSQ"]);
                        // EndUnboundLoad comes after the box-tree sync, so the tree redraws once
                        // with all rows in place.
                        tlvMain.EndUnboundLoad();

                        break;
                    // Draft intermediate files: application rows, case rows under them, and file
                    // rows under each case.
                    case EmListViewShow.DraftWaitBian:

                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        // The seven columns match the draft new-application view, so file rows are
                        // built with the same array shape.
                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "文件名称";
                        col.VisibleIndex = 1;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "表格代码";
                        col.VisibleIndex = 3;
                        col.Width = 90;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 4;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "文件状态";
                        col.VisibleIndex = 5;
                        col.Width = 90;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 6;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        // Intermediate files are grouped on two levels: by application, then by
                        // case under it. Each file row hangs under its case row.
                        bgwj_list = shenQingWJS.GetShenQingXXWJ(EmAJZT.DraftWait, EmAJLX.Bian);

                        // lxs_sqh_list tracks application roots and lxs_ajbh_list tracks case
                        // rows. bgwj_sqh_dic is keyed by case number (ANJUANBH) here and counts
                        // files per case.
                        lxs_sqh_list = new List<Guid>();
                        lxs_ajbh_list = new List<Guid>();
                        bgwj_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        foreach (ShenQingListFiles p in bgwj_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            // Unlike the draft new-application view, quick search here also
                            // accepts the common application number and the case name.
                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    // GetCommonSQH may return null. The null check makes such
                                    // records fail the filter instead of throwing.
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            // Advanced mode here adds the application-number and case-name tests
                            // to the type, name and date tests of the new-application view.
                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    // In the advanced filter, the application number, case name
                                    // and dates must all match as well. Each blank field matches
                                    // everything.
                                    str1 = ssoi.SQH;
                                    str2 = BLL.SQWJClass.GetCommonSQH(p.SQXX) ?? "";
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.AJMC;
                                    str2 = p.AJ.ANJUANMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_lxs = null;
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                // The application root here shows only the patent name. Its tag is
                                // the first file's list entry, read back by the lookup below.
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;

                                // The application row's tag holds the first file's list entry.
                                // Only its SQXX.ShenQingBH is read back when later files look for
                                // their application.
                                ExtendTag et = new ExtendTag();
                                et.DataTag = p; ;
                                node.Tag = et;
                                parent_lxs = node;
                                // No counter is started for the application, because in this view
                                // the counters are keyed by case number.
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                            }
                            else {
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_lxs = tn;
                                        break;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_bian = null;

                            // A case row is created the first time its ANJUANBH is seen, under the
                            // application root found above. Its file counter starts at 1. Later
                            // files of the same case are found by scanning only that root's
                            // children, so case numbers are only looked up within their
                            // application.
                            if (!lxs_ajbh_list.Contains(p.AJ.ANJUANBH)) {

                                // The case row shows the case name and internal number in the
                                // first two columns and uses image 2.
                                node = tlvMain.AppendNode(new object[] { p.AJ.ANJUANMC, p.AJ.NEIBUBH }, parent_lxs);
                                node.ImageIndex = 2; //选择状态树结点图片
                                node.SelectImageIndex = 2; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                ExtendTag et = new ExtendTag();
                                // Case rows are tagged with the AnJuan itself. The child scan
                                // below casts the tag back to AnJuan to compare case numbers.
                                et.DataTag = p.AJ;
                                node.Tag = et;

                                parent_bian = node;
                                lxs_ajbh_list.Add(p.AJ.ANJUANBH);
                                bgwj_sqh_dic.Add(p.AJ.ANJUANBH, 1);
                            }
                            else {
                                // The scan looks only under the current file's application row. It
                                // finds the case row when all files of a case belong to one
                                // application.
                                for (int j = 0; j < parent_lxs.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = parent_lxs.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    AnJuan aj_tmp = et.DataTag as AnJuan;
                                    if (aj_tmp.ANJUANBH == p.AJ.ANJUANBH) {
                                        parent_bian = tn;
                                        // For a case with three files, the first shows 1, the
                                        // second raises the counter to 2 and the third to 3. The
                                        // next case starts again at 1.
                                        bgwj_sqh_dic[p.AJ.ANJUANBH]++;
                                        break;
                                    }
                                }
                            }
                            // The file number restarts at 1 for each case, because the counter is
                            // keyed by ANJUANBH.
                            id = bgwj_sqh_dic[p.AJ.ANJUANBH];
                            // File rows hang under their case row, so the tree has three levels
                            // here.
                            node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.SQWJ.WENJIANMC, str_leixin, p.SQWJ.BIAOGEDM, p.SQWJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), ConvertEnumText.WJZT(p.SQWJ.WENJIANZT), p.SQWJ.BEIZHU }, parent_bian);
                            node.ImageIndex = 1; //选择状态树结点图片
                            node.SelectImageIndex = 1; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            node.Tag = new ExtendTag(p.SQWJ);
                        }

                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["DraftBox"].Nodes["DraftZJWJ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Send box summary: four rows, one per outcome.
                    case EmListViewShow.WaitForSend1:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // The send box summary adds up case counts by status pairs. Waiting covers
                        // PostSuccess plus WaitForSend, and sent covers DeliverSuccess plus
                        // SendSuccess.
                        int AJ_DSF = anJuanS.GetAnJuanNum(EmAJZT.PostSuccess, EmAJZT.WaitForSend);
                        int AJ_YSF = anJuanS.GetAnJuanNum(EmAJZT.DeliverSuccess, EmAJZT.SendSuccess);
                        // The rejected and deleted counts take a single status and no case type,
                        // so they cover new applications and intermediate files together.
                        int AJ_FWQK = anJuanS.GetAnJuanNum(EmAJZT.Reject);
                        int AJ_YSC = anJuanS.GetAnJuanNum(EmAJZT.Deleted);

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        // Row order is fixed: waiting, sent, rejected by the server, deleted. Each
                        // row carries its count as text.
                        node = tlvMain.AppendNode(new object[] { "待发送", AJ_DSF.ToString() }, null); //名称
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "已发送", AJ_YSF.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "服务器拒收", AJ_FWQK.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "已删除", AJ_YSC.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;

                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"]);
                        tlvMain.EndUnboundLoad();

                        break;

                    // Waiting-to-send summary: the counts of waiting new applications and waiting
                    // intermediate files.
                    case EmListViewShow.WaitForSendIn:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;
                        // Only this summary view sets the tree's context menu, with view enabled
                        // and edit and delete hidden. The other cases here leave the menu as they
                        // find it.
                        tlvMain.ContextMenuStrip = cmsTreeList; //设置手动的右键菜单
                        smiTreeListDelete.Visible = false;
                        smiTreeListEdit.Visible = false;
                        smiTreeListView.Visible = true;

                        // These counts use the same status pair as the waiting list below, split
                        // by case type.
                        Lxs = anJuanS.GetAnJuanNum(EmAJZT.PostSuccess, EmAJZT.WaitForSend, EmAJLX.Lxs);
                        Bian = anJuanS.GetAnJuanNum(EmAJZT.PostSuccess, EmAJZT.WaitForSend, EmAJLX.Bian);

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        node = tlvMain.AppendNode(new object[] { "新申请", Lxs.ToString() }, null); //名称
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "中间文件", Bian.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Waiting new applications: a flat list with one row per case, showing case
                    // details rather than individual files.
                    case EmListViewShow.WaitForSendInLxs:

                        // ShowRoot is off because every row is a root. Check boxes and state
                        // images stay on so rows can still be selected.
                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        // In this layout the first column, despite its select-all caption, holds
                        // the case name. The following columns are patent name, type, status, file
                        // count, fill mode, creation date, signing date and remarks.
                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "发明名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 7;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 8;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // Waiting applications include both the PostSuccess and WaitForSend
                        // statuses.
                        aj_status_list.Clear();
                        aj_status_list.Add(EmAJZT.PostSuccess);
                        aj_status_list.Add(EmAJZT.WaitForSend);
                        // This overload takes the status list, so both waiting statuses are
                        // fetched in one query.
                        p_list = shenQingWJS.GetShenQingXXWJ(aj_status_list, EmAJLX.Lxs);

                        // aj_list keeps the cases already shown, so each case becomes one row even
                        // when it has many files.
                        List<AnJuan> aj_list = new List<AnJuan>();

                        tlvMain.BeginUnboundLoad();

                        // Quick search in this list can target the patent name or the case name.
                        // Advanced mode tests only type, patent name and creation date.
                        foreach (ShenQingListFiles p in p_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            // Duplicate detection compares ANJUANBH by linear scan. The first file
                            // of each case that passes the filters decides the row's patent name
                            // and type.
                            bool bNotContainsAJ = true;  //不包含
                            foreach (AnJuan aj in aj_list) {
                                if (p.AJ.ANJUANBH == aj.ANJUANBH) {
                                    bNotContainsAJ = false;
                                    break;
                                }
                            }

                            //不重复添加案卷
                            if (!bNotContainsAJ)
                                continue;

                            // A case is recorded only after one of its files passes every filter.
                            // A case whose first file is filtered out can still appear through a
                            // later file that passes.
                            aj_list.Add(p.AJ);

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            String str_zhuanliming = p.SQXX.ZhuanLiMC;
                            // The file count comes from the whole unfiltered list for the case, so
                            // it includes files that the filters would have hidden.
                            int num = BLL.SQWJClass.GetWJNumber(p_list, p.AJ.ANJUANBH);
                            // The values are positional against the nine columns above. Dates are
                            // formatted with literal Chinese year, month and day characters.
                            node = tlvMain.AppendNode(new object[] { p.AJ.ANJUANMC, str_zhuanliming, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, null);
                            node.ImageIndex = 0; //选择状态树结点图片
                            node.SelectImageIndex = 0; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            ExtendTag et = new ExtendTag();
                            // The tag holds the list entry of the case's first shown file.
                            et.DataTag = p;
                            node.Tag = et;
                        }
                        tlvMain.ExpandAll();
                        // Focus moves three levels down the box tree to the waiting
                        // new-application node.
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"].Nodes["WaitForSendXSQ"]);
                        tlvMain.EndUnboundLoad();


                        break;
                    // Waiting intermediate files: application rows with one row per case beneath
                    // them. Each case row shows a file count instead of listing its files.
                    case EmListViewShow.WaitForSendInBian:

                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        // The first column of a case row holds the case's 1-based number within
                        // its application. The following columns are case name, type, status, file
                        // count, fill mode, creation date, signing date and remarks.
                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "案卷名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 7;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 8;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        aj_status_list.Clear();
                        aj_status_list.Add(EmAJZT.PostSuccess);
                        aj_status_list.Add(EmAJZT.WaitForSend);
                        // Intermediate files waiting to be sent are grouped by application, with
                        // one row per case under it. Individual files are not listed in this view.
                        bgwj_list = shenQingWJS.GetShenQingXXWJ(aj_status_list, EmAJLX.Bian);

                        // In this view bgwj_sqh_dic is keyed by application number (ShenQingBH)
                        // and counts cases, not files.
                        lxs_sqh_list = new List<Guid>();
                        lxs_ajbh_list = new List<Guid>();
                        bgwj_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        foreach (ShenQingListFiles p in bgwj_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            // Quick search here accepts the patent name, the common application
                            // number or the case name.
                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.SQH;
                                    str2 = BLL.SQWJClass.GetCommonSQH(p.SQXX) ?? "";
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.AJMC;
                                    str2 = p.AJ.ANJUANMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_lx = null;
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                // The application root shows the patent name and the common
                                // application number. The number may be null and then shows as an
                                // empty cell.
                                string str_ssh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC, str_ssh }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;

                                ExtendTag et = new ExtendTag();
                                et.DataTag = p;
                                node.Tag = et;
                                parent_lx = node;
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                                // The counter starts at 1 when the application row is created. It
                                // counts case rows, not files.
                                bgwj_sqh_dic.Add(p.SQXX.ShenQingBH, 1);
                            }
                            else {
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_lx = tn;
                                        break;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_bian = null;

                            // The case number is read before the counter is raised, so the first
                            // case of an application shows 1 and the second shows 2.
                            if (!lxs_ajbh_list.Contains(p.AJ.ANJUANBH)) {
                                // The file count spans all intermediate files of this case in the
                                // unfiltered list.
                                int num = BLL.SQWJClass.GetWJNumber(bgwj_list, p.AJ.ANJUANBH);
                                id = bgwj_sqh_dic[p.SQXX.ShenQingBH];
                                node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.AJ.ANJUANMC, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, parent_lx);
                                node.ImageIndex = 2; //选择状态树结点图片
                                node.SelectImageIndex = 2; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                ExtendTag et = new ExtendTag();
                                // The case row is tagged with its AnJuan. Later files of the same
                                // case find this row by scanning the application root's children.
                                et.DataTag = p.AJ;
                                node.Tag = et;

                                parent_bian = node;
                                lxs_ajbh_list.Add(p.AJ.ANJUANBH);
                                // With two cases in one application, the first reads 1 and raises
                                // the counter to 2, and the second reads 2. Later files of either
                                // case add no row and leave the counter alone.
                                bgwj_sqh_dic[p.SQXX.ShenQingBH]++;
                            }
                            else {
                                // A repeated file only locates its case row. Nothing is appended
                                // for it in this view.
                                for (int j = 0; j < parent_lx.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = parent_lx.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    AnJuan aj_tmp = et.DataTag as AnJuan;
                                    if (aj_tmp.ANJUANBH == p.AJ.ANJUANBH) {
                                        parent_bian = tn;
                                        break;
                                    }
                                }
                            }


                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["WaitForSend"].Nodes["WaitForSendZJWJ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Sent summary: counts of sent new applications and intermediate files, where
                    // sent means either delivery success or send success.
                    case EmListViewShow.SentSuccess1:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // Sent counts combine the DeliverSuccess and SendSuccess statuses.
                        Lxs = anJuanS.GetAnJuanNum(EmAJZT.DeliverSuccess, EmAJZT.SendSuccess, EmAJLX.Lxs);
                        Bian = anJuanS.GetAnJuanNum(EmAJZT.DeliverSuccess, EmAJZT.SendSuccess, EmAJLX.Bian);

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        node = tlvMain.AppendNode(new object[] { "新申请", Lxs.ToString() }, null); //名称
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "中间文件", Bian.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Sent new applications: one flat row per case. The layout adds application
                    // number, case number, send time and signing code to the waiting layout.
                    case EmListViewShow.SentSuccessInLxs:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请号";
                        col.VisibleIndex = 1;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "案卷号";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发明名称";
                        col.VisibleIndex = 3;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 4;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 5;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 6;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 7;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 8;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 9;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名代码";
                        col.VisibleIndex = 10;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 11;
                        col.Width = 90;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        aj_status_list.Clear();
                        aj_status_list.Add(EmAJZT.DeliverSuccess);
                        aj_status_list.Add(EmAJZT.SendSuccess);
                        // Both sent statuses are queried together, matching the two statuses
                        // counted in the sent summary.
                        p_list = shenQingWJS.GetShenQingXXWJ(aj_status_list, EmAJLX.Lxs);

                        // aj_list is reassigned rather than redeclared, because the variable comes
                        // from an earlier case of the same switch.
                        aj_list = new List<AnJuan>();

                        tlvMain.BeginUnboundLoad();

                        // Quick search in this list accepts four fields: patent name, case name,
                        // case number and common application number.
                        foreach (ShenQingListFiles p in p_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANH) {
                                    // ANJUANH is searched directly, so a null case number on a
                                    // record would throw here.
                                    String str1 = p.AJ.ANJUANH;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    // For sent applications, the advanced filter also matches the
                                    // registration code. Its date window uses the send time, not
                                    // the creation time.
                                    str1 = ssoi.ZCDM;
                                    str2 = p.AJ.ZHUCEDM;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        // The send date is compared against whole days, as in the
                                        // other boxes.
                                        DateTime t = p.AJ.FASONGRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            bool bNotContainsAJ = true;  //不包含
                            foreach (AnJuan aj in aj_list) {
                                if (p.AJ.ANJUANBH == aj.ANJUANBH) {
                                    bNotContainsAJ = false;
                                    break;
                                }
                            }

                            //不重复添加案卷
                            if (!bNotContainsAJ)
                                continue;

                            aj_list.Add(p.AJ);

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            // The common application number may be null, and the tree then shows
                            // an empty cell.
                            String str_shenshuh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                            String str_ajh = p.AJ.ANJUANH;
                            String str_zhuanliming = p.SQXX.ZhuanLiMC;
                            int num = BLL.SQWJClass.GetWJNumber(p_list, p.AJ.ANJUANBH);
                            // The send time keeps seconds in ISO-like form, while the other dates
                            // show only the day.
                            node = tlvMain.AppendNode(new object[] { p.AJ.ANJUANMC, str_shenshuh, str_ajh, str_zhuanliming, str_leixin, num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.QIANMCN, p.AJ.BEIZHU }, null);
                            node.ImageIndex = 0; //选择状态树结点图片
                            node.SelectImageIndex = 0; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            ExtendTag et = new ExtendTag();
                            et.DataTag = p;
                            // As in the other flat lists, the row tag holds the list entry of the
                            // first file shown for the case.
                            node.Tag = et;
                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"].Nodes["SentXSQ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Sent intermediate files: application rows with the patent name and common
                    // application number, and numbered case rows beneath them.
                    case EmListViewShow.SentSuccessInBian:

                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "案卷名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 7;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 8;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名代码";
                        col.VisibleIndex = 9;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 10;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        aj_status_list.Clear();
                        aj_status_list.Add(EmAJZT.DeliverSuccess);
                        aj_status_list.Add(EmAJZT.SendSuccess);
                        // Sent intermediate files use the same two-level grouping as the waiting
                        // box, with a send-time column added.
                        bgwj_list = shenQingWJS.GetShenQingXXWJ(aj_status_list, EmAJLX.Bian);

                        lxs_sqh_list = new List<Guid>();
                        lxs_ajbh_list = new List<Guid>();
                        bgwj_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        foreach (ShenQingListFiles p in bgwj_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            // Quick search here offers the same four fields as the sent
                            // new-application list.
                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANH) {
                                    String str1 = p.AJ.ANJUANH;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            // This advanced branch has the most case conditions: type, patent
                            // name, application number, case name, registration code and creation
                            // date must all match.
                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.SQH;
                                    str2 = BLL.SQWJClass.GetCommonSQH(p.SQXX) ?? "";
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.AJMC;
                                    str2 = p.AJ.ANJUANMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    // The registration code is an extra advanced condition in this
                                    // box. The date test still uses the creation date.
                                    str1 = ssoi.ZCDM;
                                    str2 = p.AJ.ZHUCEDM;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_lxs = null;
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                string str_ssh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC, str_ssh }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;

                                ExtendTag et = new ExtendTag();
                                et.DataTag = p;
                                node.Tag = et;
                                parent_lxs = node;
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                                bgwj_sqh_dic.Add(p.SQXX.ShenQingBH, 1);
                            }
                            else {
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_lxs = tn;
                                        break;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_bian = null;

                            if (!lxs_ajbh_list.Contains(p.AJ.ANJUANBH)) {
                                // The file count covers every file of the case in the loaded list,
                                // whether filtered or not.
                                int num = BLL.SQWJClass.GetWJNumber(bgwj_list, p.AJ.ANJUANBH);
                                id = bgwj_sqh_dic[p.SQXX.ShenQingBH];
                                // Eleven values fill eleven columns: number, case name, type,
                                // status, file count, fill mode, creation date, send time, signing
                                // date, signing code and remarks.
                                node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.AJ.ANJUANMC, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.QIANMCN, p.AJ.BEIZHU }, parent_lxs);
                                node.ImageIndex = 2; //选择状态树结点图片
                                node.SelectImageIndex = 2; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                ExtendTag et = new ExtendTag();
                                et.DataTag = p.AJ;
                                node.Tag = et;

                                parent_bian = node;
                                lxs_ajbh_list.Add(p.AJ.ANJUANBH);
                                bgwj_sqh_dic[p.SQXX.ShenQingBH]++;
                            }
                            else {
                                for (int j = 0; j < parent_lxs.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = parent_lxs.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    AnJuan aj_tmp = et.DataTag as AnJuan;
                                    if (aj_tmp.ANJUANBH == p.AJ.ANJUANBH) {
                                        parent_bian = tn;
                                        break;
                                    }
                                }
                            }
                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Sent"].Nodes["SentZJWJ"]);
                        tlvMain.EndUnboundLoad();


                        break;
                    // Rejected summary: counts of rejected new applications and rejected
                    // intermediate files.
                    case EmListViewShow.SendRejectXSQ1:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // Rejected counts come from the Reject status only.
                        Lxs = anJuanS.GetAnJuanNum(EmAJZT.Reject, EmAJLX.Lxs);
                        Bian = anJuanS.GetAnJuanNum(EmAJZT.Reject, EmAJLX.Bian);

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        node = tlvMain.AppendNode(new object[] { "新申请", Lxs.ToString() }, null); //名称
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "中间文件", Bian.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Rejected new applications: one flat row per case, with send time and
                    // rejection-reason columns added.
                    case EmListViewShow.SendRejectXSQIn:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "发明名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 7;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // The signing-time column shares VisibleIndex 7 with the send-time column,
                        // so DevExpress decides their final order.
                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 7;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "拒收原因";
                        col.VisibleIndex = 8;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // Rejected applications come from a dedicated query instead of a status
                        // filter.
                        p_list = shenQingWJS.GetShenQingXXWJInRejectXSQ(EmAJLX.Lxs);
                        aj_list = new List<AnJuan>();

                        tlvMain.BeginUnboundLoad();

                        // Quick search here covers only the patent name and the case name.
                        // Advanced mode tests type, patent name and creation date.
                        foreach (ShenQingListFiles p in p_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            bool bNotContainsAJ = true;  //不包含
                            foreach (AnJuan aj in aj_list) {
                                if (p.AJ.ANJUANBH == aj.ANJUANBH) {
                                    bNotContainsAJ = false;
                                    break;
                                }
                            }

                            //不重复添加案卷
                            if (!bNotContainsAJ)
                                continue;

                            aj_list.Add(p.AJ);

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            String str_zhuanliming = p.SQXX.ZhuanLiMC;
                            int num = BLL.SQWJClass.GetWJNumber(p_list, p.AJ.ANJUANBH);
                            // The values are positional against the column list above. The tenth
                            // value, remarks, lands in the rejection-reason column.
                            node = tlvMain.AppendNode(new object[] { p.AJ.ANJUANMC, str_zhuanliming, str_leixin,  ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(),ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"),p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, null);
                            node.ImageIndex = 0; //选择状态树结点图片
                            node.SelectImageIndex = 0; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            ExtendTag et = new ExtendTag();
                            et.DataTag = p;
                            node.Tag = et;
                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"].Nodes["RejectXSQ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Rejected intermediate files: application rows with numbered case rows
                    // beneath them, in ten columns that include send time and signing date.
                    case EmListViewShow.SendRejectBian:

                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "案卷名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 7;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 8;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 9;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // Rejected intermediate files are loaded by the Reject status and grouped
                        // by application, then by case.
                        bgwj_list = shenQingWJS.GetShenQingXXWJ(EmAJZT.Reject, EmAJLX.Bian);

                        lxs_sqh_list = new List<Guid>();
                        lxs_ajbh_list = new List<Guid>();
                        bgwj_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        // Filtering follows the waiting intermediate-file view: three quick-search
                        // fields, plus the application-number and case-name tests in advanced
                        // mode.
                        foreach (ShenQingListFiles p in bgwj_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.SQH;
                                    str2 = BLL.SQWJClass.GetCommonSQH(p.SQXX) ?? "";
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.AJMC;
                                    str2 = p.AJ.ANJUANMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_lxs = null;
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                string str_ssh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC, str_ssh }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;

                                ExtendTag et = new ExtendTag();
                                et.DataTag = p;
                                node.Tag = et;
                                parent_lxs = node;
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                                bgwj_sqh_dic.Add(p.SQXX.ShenQingBH, 1);
                            }
                            else {
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_lxs = tn;
                                        break;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_bian = null;

                            if (!lxs_ajbh_list.Contains(p.AJ.ANJUANBH)) {
                                int num = BLL.SQWJClass.GetWJNumber(bgwj_list, p.AJ.ANJUANBH);
                                id = bgwj_sqh_dic[p.SQXX.ShenQingBH];
                                // Ten values fill ten columns: number, case name, type, status,
                                // file count, fill mode, creation date, send time, signing date
                                // and remarks.
                                node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.AJ.ANJUANMC, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, parent_lxs);
                                node.ImageIndex = 2; //选择状态树结点图片
                                node.SelectImageIndex = 2; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                ExtendTag et = new ExtendTag();
                                et.DataTag = p.AJ;
                                node.Tag = et;

                                parent_bian = node;
                                lxs_ajbh_list.Add(p.AJ.ANJUANBH);
                                bgwj_sqh_dic[p.SQXX.ShenQingBH]++;
                            }
                            else {
                                for (int j = 0; j < parent_lxs.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = parent_lxs.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    AnJuan aj_tmp = et.DataTag as AnJuan;
                                    if (aj_tmp.ANJUANBH == p.AJ.ANJUANBH) {
                                        parent_bian = tn;
                                        break;
                                    }
                                }
                            }


                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Reject"].Nodes["RejectZJWJ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Deleted summary: counts of deleted new applications and deleted intermediate
                    // files.
                    case EmListViewShow.SendDeletedXSQ1:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // Deleted counts come from the Deleted status.
                        Lxs = anJuanS.GetAnJuanNum(EmAJZT.Deleted, EmAJLX.Lxs);
                        Bian = anJuanS.GetAnJuanNum(EmAJZT.Deleted, EmAJLX.Bian);

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        node = tlvMain.AppendNode(new object[] { "新申请", Lxs.ToString() }, null); //名称
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "中间文件", Bian.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Deleted new applications: one flat row per case, with application number,
                    // send time and signing date columns.
                    case EmListViewShow.SendDeletedXSQIn:

                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                        

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请号";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 7;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 8;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 9;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // Deleted applications come from their own query, with one row per case as
                        // in the other application lists.
                        p_list = shenQingWJS.GetShenQingXXWJInDeletedXSQ(EmAJLX.Lxs);
                        aj_list = new List<AnJuan>();

                        tlvMain.BeginUnboundLoad();

                        // Filters here match the rejected new-application list: two quick-search
                        // fields and the basic advanced tests.
                        foreach (ShenQingListFiles p in p_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            bool bNotContainsAJ = true;  //不包含
                            foreach (AnJuan aj in aj_list) {
                                if (p.AJ.ANJUANBH == aj.ANJUANBH) {
                                    bNotContainsAJ = false;
                                    break;
                                }
                            }

                            //不重复添加案卷
                            if (!bNotContainsAJ)
                                continue;

                            aj_list.Add(p.AJ);

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            // GetCommonSQH may return null, and the application-number cell then
                            // stays empty.
                            String str_shenqh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                            
                            int num = BLL.SQWJClass.GetWJNumber(p_list, p.AJ.ANJUANBH);
                            // The second value is the common application number, matching the
                            // "申请号" column.
                            node = tlvMain.AppendNode(new object[] { p.AJ.ANJUANMC, str_shenqh, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, null);
                            node.ImageIndex = 0; //选择状态树结点图片
                            node.SelectImageIndex = 0; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            ExtendTag et = new ExtendTag();
                            et.DataTag = p;
                            node.Tag = et;
                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"].Nodes["DeletedXSQ"]);
                        tlvMain.EndUnboundLoad();

                        break;
                    // Deleted intermediate files: the same application-and-case grouping as the
                    // other intermediate-file lists, but the rows come from the deleted-case
                    // query.
                    case EmListViewShow.SendDeletedBian:

                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 160;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "案卷名称";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "申请类型";
                        col.VisibleIndex = 2;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 3;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;


                        col = tlvMain.Columns.Add();
                        col.Caption = "文件个数";
                        col.VisibleIndex = 4;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "填写模式";
                        col.VisibleIndex = 5;
                        col.Width = 70;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "创建时间";
                        col.VisibleIndex = 6;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发送时间";
                        col.VisibleIndex = 7;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "签名时间";
                        col.VisibleIndex = 8;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "备注";
                        col.VisibleIndex = 9;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // Deleted intermediate files reuse the deleted-application query with the
                        // Bian case type. They are grouped by application and case.
                        p_list = shenQingWJS.GetShenQingXXWJInDeletedXSQ(EmAJLX.Bian);

                        lxs_sqh_list = new List<Guid>();
                        lxs_ajbh_list = new List<Guid>();
                        bgwj_sqh_dic = new Dictionary<Guid, int>();
                        id = 0;

                        tlvMain.BeginUnboundLoad();

                        foreach (ShenQingListFiles p in p_list) {
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                ; //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (p.SQXX.ShenQingLX != e_sqlx)
                                    continue;
                            }

                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                //过滤条件
                                EmSeekOption eso = GetFilterSeekOption();
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = p.SQXX.ZhuanLiMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.ANJUANMC) {
                                    String str1 = p.AJ.ANJUANMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && p.SQXX.ShenQingLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = p.SQXX.ZhuanLiMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.SQH;
                                    str2 = BLL.SQWJClass.GetCommonSQH(p.SQXX) ?? "";
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.AJMC;
                                    str2 = p.AJ.ANJUANMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t = p.AJ.CHUANGJIANRQ;
                                        if (t < GetDay0Hour(ssoi.StartDate) || t >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            string str_leixin = ConvertEnumText.SQLX(p.SQXX.ShenQingLX, false);
                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_lxs = null;
                            if (!lxs_sqh_list.Contains(p.SQXX.ShenQingBH)) {
                                string str_ssh = BLL.SQWJClass.GetCommonSQH(p.SQXX);
                                node = tlvMain.AppendNode(new object[] { p.SQXX.ZhuanLiMC, str_ssh }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;

                                ExtendTag et = new ExtendTag();
                                et.DataTag = p;
                                node.Tag = et;
                                parent_lxs = node;
                                lxs_sqh_list.Add(p.SQXX.ShenQingBH);
                                bgwj_sqh_dic.Add(p.SQXX.ShenQingBH, 1);
                            }
                            else {
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingListFiles p_tmp = et.DataTag as ShenQingListFiles;
                                    if (p_tmp.SQXX.ShenQingBH == p.SQXX.ShenQingBH) {
                                        parent_lxs = tn;
                                        break;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent_bian = null;

                            if (!lxs_ajbh_list.Contains(p.AJ.ANJUANBH)) {
                                // The file count here spans the whole deleted intermediate list
                                // for this case.
                                int num = BLL.SQWJClass.GetWJNumber(p_list, p.AJ.ANJUANBH);
                                id = bgwj_sqh_dic[p.SQXX.ShenQingBH];
                                // The values follow the ten columns above in order, starting with
                                // the case's number within its application.
                                node = tlvMain.AppendNode(new object[] { Convert.ToString(id), p.AJ.ANJUANMC, str_leixin, ConvertEnumText.AJZT(p.AJ.ANJUANZT), num.ToString(), ConvertEnumText.TXMS(p.AJ.TIANXIEMS), p.AJ.CHUANGJIANRQ.ToString("yyyy年MM月dd日"), p.AJ.FASONGRQ.ToString("yyyy-MM-dd HH:mm:ss"), p.AJ.QIANMINGRQ.ToString("yyyy年MM月dd日"), p.AJ.BEIZHU }, parent_lxs);
                                node.ImageIndex = 2; //选择状态树结点图片
                                node.SelectImageIndex = 2; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                ExtendTag et = new ExtendTag();
                                et.DataTag = p.AJ;
                                node.Tag = et;

                                parent_bian = node;
                                lxs_ajbh_list.Add(p.AJ.ANJUANBH);
                                bgwj_sqh_dic[p.SQXX.ShenQingBH]++;
                            }
                            else {
                                for (int j = 0; j < parent_lxs.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = parent_lxs.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    AnJuan aj_tmp = et.DataTag as AnJuan;
                                    if (aj_tmp.ANJUANBH == p.AJ.ANJUANBH) {
                                        parent_bian = tn;
                                        break;
                                    }
                                }
                            }
                        }
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["SendBox"].Nodes["Deleted"].Nodes["DeletedZJWJ"]);
                        tlvMain.EndUnboundLoad();

                        break;

                    case EmListViewShow.NoticeBox1:    //显示通知书的一级节点，用统计数字的方式显示

                        // Notice summary: three count rows, computed in memory from all notices
                        // and all applications.
                        tlvMain.OptionsView.ShowRoot = false;
                        tlvMain.StateImageList = null;
                        this.showCheckBox = false;

                        tlvMain.SelectImageList = null;
                        tlvMain.OptionsView.AutoWidth = false;

                        // The notice summary counts rows in a single pass. Notices whose
                        // application is missing from the application list are left out of every
                        // total.
                        int allXiaZaiTongZhiShu = 0;
                        int allShanChuTongZhiShu = 0;
                        int allWeiDaFuTongZhiShu = 0;
                        // Both lists are loaded whole, so the counts cover notices in every
                        // deletion state and are matched to applications in memory.
                        List<TongZhiShu> TZS_list = tongZhiShuS.GetTongZhiShuList();
                        List<ShenQingXX> SQXX_list = shenQingXXS.GetAllShenQingXX();

                        foreach (TongZhiShu t in TZS_list) {
                            ShenQingXX s = null;
                            // Each notice is matched against the full application list by
                            // SHENQINGBH. A null result is treated as a notice without an
                            // application.
                            s = this.Get_SQXX_From_TZS_ShenQingBH(SQXX_list, t.SHENQINGBH);

                            //如果通知书的申请编号不在申请信息表里，忽略这一条通知书
                            if (s == null) {
                                continue;
                            }
                            else if (t.SHIFOUSC == EmSFSC.Unused) {
                                // Notices that are not deleted count as downloaded. The same
                                // notice can also count as awaiting reply.
                                allXiaZaiTongZhiShu++;
                                // A notice counts as awaiting reply when it is not deleted, its
                                // flow has not ended, and it has a reply date after the epoch.
                                // Dates at or before the epoch mean "no reply date".
                                if (!(t.ZHUANGTAI == EmTZSZT.LiuChengJieShu) && t.DAFURQ > DateTime.Parse("1970-01-01")) allWeiDaFuTongZhiShu++;
                            }
                            else if (t.SHIFOUSC == EmSFSC.Used)
                                allShanChuTongZhiShu++;
                        }

                        col = tlvMain.Columns.Add();
                        col.Caption = "类型";
                        col.VisibleIndex = 0;
                        col.Width = 400;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "数量";
                        col.VisibleIndex = 1;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        tlvMain.BeginUnboundLoad();
                        // Row order: downloaded, awaiting reply, deleted.
                        node = tlvMain.AppendNode(new object[] { "已下载通知书", allXiaZaiTongZhiShu.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "待答复通知书", allWeiDaFuTongZhiShu.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        node = tlvMain.AppendNode(new object[] { "已删除通知书", allShanChuTongZhiShu.ToString() }, null);
                        node.ImageIndex = 0; //选择状态树结点图片
                        node.SelectImageIndex = 0; //选择状态树结点图片
                        node.StateImageIndex = 0;
                        tlvMain.ExpandAll();
                        this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"]);
                        tlvMain.EndUnboundLoad();

                        break;

                    // The three notice lists share one layout and differ only in the query used
                    // and the box node focused.
                    case EmListViewShow.NoticeBoxDownload:
                    case EmListViewShow.NoticeBoxWaitForReply:
                    case EmListViewShow.NoticeBoxDeleted:

                        // All three notice lists group notices under application-number rows, with
                        // numbered notice rows beneath. ShowRoot is on for the two levels.
                        tlvMain.OptionsView.ShowRoot = true;
                        tlvMain.StateImageList = this.StateImageList;
                        this.showCheckBox = true;

                        tlvMain.SelectImageList = this.MainImageList;
                        tlvMain.OptionsView.AutoWidth = true;

                        // Nine columns: number, state, download time, patent name, notice name,
                        // internal number, issue serial number, registration code and issue date.
                        col = tlvMain.Columns.Add();
                        col.Caption = "选择（全选）";
                        col.VisibleIndex = 0;
                        col.Width = 150;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "状态";
                        col.VisibleIndex = 1;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "下载日期";
                        col.VisibleIndex = 2;
                        col.Width = 130;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发明名称";
                        col.VisibleIndex = 3;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "通知书名称";
                        col.VisibleIndex = 4;
                        col.Width = 120;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "内部编号";
                        col.VisibleIndex = 5;
                        col.Width = 80;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发文序列号";
                        col.VisibleIndex = 6;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "注册代码";
                        col.VisibleIndex = 7;
                        col.Width = 60;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        col = tlvMain.Columns.Add();
                        col.Caption = "发文时间";
                        col.VisibleIndex = 8;
                        col.Width = 100;
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;

                        // tzs_sqh_list holds each application-number group already shown.
                        // tzs_num_dic counts the notices in each group to number the rows.
                        List<string> tzs_sqh_list = new List<string>();
                        Dictionary<string, int> tzs_num_dic = new Dictionary<string, int>();
                        // tid restarts here, but each row's number is read from tzs_num_dic, which
                        // starts at 1 for every group.
                        tid = 0;

                        List<TongZhiShu> tongzhishu_list = null;
                        // Any status other than the three notice boxes leaves the list null. That
                        // can only happen if this case label list is widened.
                        if (this.MainStatus == EmListViewShow.NoticeBoxDownload)
                            tongzhishu_list = tongZhiShuS.GetTongZhiShuList(EmSFSC.Unused);
                        else if (this.MainStatus == EmListViewShow.NoticeBoxWaitForReply)
                            tongzhishu_list = tongZhiShuS.GetWaitForReplyTZSList(DateTime.Parse("1970-01-01"));
                        else if (this.MainStatus == EmListViewShow.NoticeBoxDeleted)
                            tongzhishu_list = tongZhiShuS.GetTongZhiShuList(EmSFSC.Used);

                        // All application records are reloaded to match each notice to its
                        // application by SHENQINGBH.
                        SQXX_list = shenQingXXS.GetAllShenQingXX();

                        tlvMain.BeginUnboundLoad();

                        foreach (TongZhiShu t in tongzhishu_list) {

                            ShenQingXX s = null;
                            s = this.Get_SQXX_From_TZS_ShenQingBH(SQXX_list, t.SHENQINGBH);

                            //如果通知书的申请编号不在申请信息表里，忽略这一条通知书
                            if (s == null) {
                                continue;
                            }
                            else {
                                // The matched application is kept on the notice, so later handlers
                                // can reach it from the notice alone.
                                t.Tag = s;
                            }

                            // ssh and fmmc start as empty strings, so the substring tests below
                            // never receive null from these variables.
                            string ssh = "";
                            string fmmc = "";
                            EmSQLX? emSQLX = null;
                            // s is never null here because of the skip above. ssh can still be
                            // empty when the application has no common number.
                            if (s != null) {
                                ssh = BLL.SQWJClass.GetCommonSQH(s) ?? "";
                                // emSQLX carries the application's type into the type filter and
                                // the advanced filter below.
                                emSQLX = s.ShenQingLX;
                            }

                            // The patent name comes from the notice's own FAMINGMC, not from the
                            // application record.
                            fmmc = t.FAMINGMC;



                            // The type filter uses the application's type, since notices carry no
                            // type of their own.
                            if (i_type == 0 || i_type == 3 || e_sqlx == null) {
                                //跳过，无需过滤类型
                            }
                            else {
                                //需要进行类型过滤
                                if (emSQLX != e_sqlx)
                                    continue;
                            }

                            // For notices, quick search can target the patent name, the
                            // application number or the notice name. Other options let every
                            // notice pass.
                            if (i_type == 2 && !string.IsNullOrEmpty(txtInputConditions.Text)) {
                                EmSeekOption eso = GetFilterSeekOption();
                                //过滤条件
                                if (eso == EmSeekOption.ZhuanLiMC) {
                                    String str1 = fmmc;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.CommonSQH) {
                                    String str1 = ssh;

                                    String str2 = txtInputConditions.Text.Trim();
                                    if (str1 == null || !str1.Contains(str2))
                                        continue;
                                }
                                else if (eso == EmSeekOption.TZSMC) {
                                    String str1 = t.TONGZHISMC;
                                    String str2 = txtInputConditions.Text.Trim();
                                    if (!str1.Contains(str2))
                                        continue;
                                }
                            }

                            // Advanced mode for notices tests type, patent name, application
                            // number, notice name, registration code and PCT number, and then the
                            // issue date.
                            if (i_type == 3) {
                                //过滤条件
                                if (ssoi.Type == EmSeniorSeekType.XinShenQing) {
                                    if (ssoi.SQLX != null && emSQLX != ssoi.SQLX) {
                                        continue;
                                    }
                                    String str1 = ssoi.FMMC;
                                    String str2 = fmmc;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    // ssh is compared twice, once against the application-number
                                    // field and once against the PCT field. An advanced search
                                    // must match both, and a blank field matches everything.
                                    str1 = ssoi.SQH;
                                    str2 = ssh;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.TZSMC;
                                    str2 = t.TONGZHISMC;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.ZCDM;
                                    str2 = t.ZHUCEDM;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    str1 = ssoi.PCTSQH;
                                    str2 = ssh;
                                    if (!str2.Contains(str1)) {
                                        continue;
                                    }
                                    if (ssoi.UseFilterDate) {
                                        DateTime t1 = t.FAWENRQ;
                                        // The notice date window uses the issue date and includes
                                        // the whole end day.
                                        if (t1 < GetDay0Hour(ssoi.StartDate) || t1 >= GetDay0Hour(ssoi.EndDate.AddDays(1)))
                                            continue;
                                    }
                                }
                            }

                            DevExpress.XtraTreeList.Nodes.TreeListNode parent = null;

                            // Notices whose application has no common number are gathered under
                            // one "其他" group.
                            string ssh_tmp = ssh;
                            if (string.IsNullOrEmpty(ssh_tmp))
                                ssh_tmp = "其他";

                            // Groups are keyed by the displayed number, not by the application.
                            // Two applications that return the same common number share one group
                            // row, tagged with the first one's record.
                            if (!tzs_sqh_list.Contains(ssh_tmp)) {

                                node = tlvMain.AppendNode(new object[] { ssh_tmp }, null);
                                node.ImageIndex = 0; //选择状态树结点图片
                                node.SelectImageIndex = 0; //选择状态树结点图片
                                node.StateImageIndex = 0;
                                // The group row is tagged with the application record. The lookup
                                // below recomputes the group key from it, so the key rule here and
                                // the one below must stay the same.
                                node.Tag = new ExtendTag(s);


                                parent = node;
                                tzs_sqh_list.Add(ssh_tmp);

                                // The counter starts at 1 for a new group. For example, three
                                // notices with one number show 1, 2 and 3.
                                tzs_num_dic.Add(ssh_tmp, 1);
                            }
                            else {
                                // Group rows are found by recomputing each root's application
                                // number, with the same empty-to-"其他" rule. The scan is linear in
                                // the number of groups.
                                for (int j = 0; j < tlvMain.Nodes.Count; j++) {
                                    DevExpress.XtraTreeList.Nodes.TreeListNode tn = tlvMain.Nodes[j];

                                    ExtendTag et = tn.Tag as ExtendTag;
                                    ShenQingXX sqxx_tmp = et.DataTag as ShenQingXX;
                                    string ssh_tmp2 = BLL.SQWJClass.GetCommonSQH(sqxx_tmp);
                                    if (string.IsNullOrEmpty(ssh_tmp2))
                                        ssh_tmp2 = "其他";

                                    if (ssh_tmp == ssh_tmp2) {
                                        parent = tn;
                                        tzs_num_dic[ssh_tmp]++;
                                        break;
                                    }
                                }
                            }

                            // tid is the notice's 1-based position within its application group.
                            tid = tzs_num_dic[ssh_tmp];

                            string str_xzrq = "";
                            // Download, reply and issue dates at or before the epoch count as
                            // unset and show as empty text.
                            if (t.XIAZAIRQ > DateTime.Parse("1970-01-01")) {
                                str_xzrq = t.XIAZAIRQ.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                            string str_dfrq = "";
                            if (t.DAFURQ > DateTime.Parse("1970-01-01")) {
                                str_dfrq = t.DAFURQ.ToString("yyyy年MM月dd日");
                            }

                            string str_fwrq = "";
                            if (t.FAWENRQ > DateTime.Parse("1970-01-01")) {
                                str_fwrq = t.FAWENRQ.ToString("yyyy年MM月dd日");
                            }

                            // The values are positional. The reply date is an extra tenth value
                            // with no matching column among the nine defined above.
                            node = tlvMain.AppendNode(new object[] { Convert.ToString(tid), ConvertEnumText.TZSZT(t.ZHUANGTAI), str_xzrq, fmmc, t.TONGZHISMC, t.NEIBUBH, t.FAWENXLH, t.ZHUCEDM, str_fwrq, str_dfrq }, parent);
                            node.ImageIndex = 1; //选择状态树结点图片
                            node.SelectImageIndex = 1; //选择状态树结点图片
                            node.StateImageIndex = 0;
                            // Notice rows are tagged with the TongZhiShu. The refocus step below
                            // reads TONGZHISBH back from these tags.
                            node.Tag = new ExtendTag(t);

                        }

                        // All groups are expanded, so every notice row is visible after a rebuild.
                        tlvMain.ExpandAll();

                        // The box tree focus is chosen by the same status that chose the notice
                        // query.
                        if (this.MainStatus == EmListViewShow.NoticeBoxDownload)
                            this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["DownloadNotice"]);
                        else if (this.MainStatus == EmListViewShow.NoticeBoxWaitForReply)
                            this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["WaitForReplyNotice"]);
                        else if (this.MainStatus == EmListViewShow.NoticeBoxDeleted)
                            this.SetFocusNode(this.tvBoxes, this.tvBoxes.Nodes["NoticeBox"].Nodes["DeletedNotice"]);

                        tlvMain.EndUnboundLoad();

                        break;

                }
            }
            catch (InvalidOperationException ex) {
                // The error is only logged. The user sees no message.
                Utility.LogHelper.UIError("操作失败-----------", ex);
            }

            // These run after every rebuild, whether or not an InvalidOperationException was
            // caught.
            this.HandleConditionStatus(i_type);
            // The new-notice count is refreshed after every rebuild, whichever box was shown.
            this.ShowNewTZSAmount();

            //定位通知书的位置
            if (this.foucsTzsNode != null) {
                // GetDataTag extracts the object behind a node's tag, in the same way the loops
                // below read each row's tag.
                object obj = this.GetDataTag(this.foucsTzsNode.Tag);
                try {
                    TongZhiShu AnjuanTongZhiShu = null;
                    // Only a notice tag gives a key to match. If the saved node held anything
                    // else, AnjuanTongZhiShu stays null, the comparison throws, and the catch
                    // below ends the search.
                    if (obj.GetType() == typeof(TongZhiShu))
                        AnjuanTongZhiShu = (TongZhiShu)obj;

                    // The search walks the roots and at most two levels below them. It returns as
                    // soon as a notice number matches.
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treenode in this.tlvMain.Nodes) {
                        // The saved node's depth decides where to look: root rows, their children,
                        // or grandchildren. Group rows hold ShenQingXX tags, so casting them to
                        // TongZhiShu throws, and the silent catch then abandons the search.
                        if (treenode.Level == this.foucsTzsNode.Level) {
                            if (((TongZhiShu)this.GetDataTag(treenode.Tag)).TONGZHISBH.Equals(AnjuanTongZhiShu.TONGZHISBH)) {
                                // Focusing the matched row and returning skips the remaining
                                // roots, so the first match in tree order wins.
                                this.tlvMain.FocusedNode = treenode;
                                return;
                            }
                        } else {
                            // FirstNode is read without a check, so a root with no children throws
                            // and ends the search.
                            if (treenode.FirstNode.Level == this.foucsTzsNode.Level)
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treenode2 in treenode.Nodes) {
                                    if (((TongZhiShu)this.GetDataTag(treenode2.Tag)).TONGZHISBH.Equals(AnjuanTongZhiShu.TONGZHISBH)) {
                                        this.tlvMain.FocusedNode = treenode2;
                                        return;
                                    }
                                }
                            else
                                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treenode2 in treenode.Nodes)
                                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treenode3 in treenode2.Nodes)
                                        if (((TongZhiShu)this.GetDataTag(treenode3.Tag)).TONGZHISBH.Equals(AnjuanTongZhiShu.TONGZHISBH)) {
                                            this.tlvMain.FocusedNode = treenode3;
                                            return;
                                        }
                        }
                    }

                } catch {

                } finally {
                    // The request is always cleared, whether a match was found or not, so a later
                    // refresh never jumps back to this notice.
                    this.foucsTzsNode = null;
                }
            }
        }
        #endregion
    }
}
