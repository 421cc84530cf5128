/*
 * Drives frmMain's private handlers by name against applications built directly in the store
 * folder and the database. NewDraft and AddForm lay down an application with its case, its
 * folders, its files and its rows. Open selects a folder of tvBoxes by node keys so that tlvMain
 * fills, and List, Check and Roots then read or act on that list. Every test shares
 * TALSALIA.Program.STORE_ROOT_PATH, the database and, for editor tests,
 * TALSALIA.Program.m_Current_SQXX. The xUnit "Database" collection keeps these tests from running
 * in parallel with the other tests in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using BLL.Models;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Model;
using TALSALIA.COMMON;
using Tests.Program;
using Xunit;

namespace Tests.Main
{
    /// <summary>
    /// The main window's jobs on applications, cases and documents (browse, search, view, edit,
    /// rename, delete, fee estimate, format check, export and import), each run from frmMain's own
    /// handler on drafts that the new-application path leaves in the fixture's store and database.
    /// </summary>
    [Collection("Database")]
    public class MainJobsTests : TalsaliaApp
    {
        /// <summary>A new application as the editor leaves it: SQWJClass.CreateTempNewApply's folders, each
        /// form's files where CommonHelper.CopyMobanFile puts them, saved by CommonHelper.GetSaveSQFileInfo.</summary>
        static ShenQingXX NewDraft(EmSQLX type, string name, params string[] codes)
        {
            // The case that the forms join is sq.RelatedAnJuan, so every form row added below
            // carries that case's ANJUANBH.
            ShenQingXX sq = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, type);
            // This title is what Roots reads back as the application's row text in the folder
            // tests.
            sq.ZhuanLiMC = name;
            // Each form body embeds the title, so claims and description match the request form;
            // codes with no body of their own get <root/>.
            foreach (string code in codes)
                AddForm(sq.RelatedAnJuan, code, Body(code, name));
            return sq;
        }

        /// <summary>A filled-in form that passes the shipped DTD and schema checks.</summary>
        static string Body(string code, string name)
        {
            // Only the claims and the description start with this DOCTYPE; the request form 110101
            // has none.
            const string dtd = "<!DOCTYPE cn-application-body SYSTEM \"cn-application-body.dtd\"><cn-application-body>";
            // Any code not listed here, such as 120101 or 100012, falls to the default and gets an
            // empty <root/> body.
            switch (code)
            {
                // The format-check test builds its own request form with this element left empty
                // to get a rule broken.
                case "110101": return "<发明专利请求书><发明名称>" + name + "</发明名称></发明专利请求书>";
                // The claim text ends in "。", and the cross-case import test looks for exactly
                // "一种装置。" in the copied file.
                case "100001": return dtd + "<cn-claims><claim num=\"1\"><claim-text>" + name + "。</claim-text></claim></cn-claims></cn-application-body>";
                case "100002": return dtd + "<description><invention-title>" + name + "</invention-title></description></cn-application-body>";
                default: return "<root/>";
            }
        }

        /// <summary>
        /// The paths stored in the row are relative to the store root, and STORE_ROOT_PATH is added
        /// only for file I/O. For case path P and code 100001, the files go to P100001\100001.doc
        /// and P100001\100001.xml. Pages default to 1; the fee test passes 35.
        /// </summary>
        static ShenQingWJ AddForm(AnJuan aj, string code, string xml, int pages = 1)
        {
            // The name comes from GetBiaoGemc for the code, and every new form starts as Unready.
            ShenQingWJ wj = new ShenQingWJ
            {
                WENJIANMC = new ShenQingXXS().GetBiaoGemc(code), BIAOGEDM = code, WENJIANLX = EmWJLX.XSQ, RelatedAnJuan = aj,
                ANJUANBH = aj.ANJUANBH, CUNCHULJ = aj.AnJuanPath + code + "\\" + code + ".doc", XmlPath = aj.AnJuanPath + code + "\\" + code + ".xml",
                WENJIANZT = EmWJZT.Unready, PAGES = pages
            };
            // The form's folder must exist before either file is written, or WriteAllText throws
            // DirectoryNotFoundException.
            Directory.CreateDirectory(TALSALIA.Program.STORE_ROOT_PATH + aj.AnJuanPath + code);
            // The .doc holds only a marker text; the export tests check only that the file is
            // carried along.
            File.WriteAllText(TALSALIA.Program.STORE_ROOT_PATH + wj.CUNCHULJ, "doc");
            File.WriteAllText(TALSALIA.Program.STORE_ROOT_PATH + wj.XmlPath, xml);
            // A failed save stops the test here, instead of surfacing later as a missing row in
            // the list.
            Assert.True(CommonHelper.GetSaveSQFileInfo(wj));
            return wj;
        }

        /// <summary>
        /// The arguments are node keys from the root down, for example "DraftBox", "DraftXSQ". An
        /// unknown key makes the indexer return null, and the next step then throws. With no
        /// arguments, no node gets selected.
        /// </summary>
        static frmMain Open(params string[] folder)
        {
            frmMain main = new frmMain();
            // The form is shown and the pending messages are run before the tree is touched, so
            // its load-time setup has filled tvBoxes.
            main.Show();
            Application.DoEvents();
            TreeView boxes = Get<TreeView>(main, "tvBoxes");
            TreeNodeCollection nodes = boxes.Nodes;
            TreeNode node = null;
            foreach (string name in folder) { node = nodes[name]; nodes = node.Nodes; }
            // Selecting the node is what fills tlvMain with that folder's rows. DoEvents lets any
            // work queued by the selection finish before the test reads the list.
            boxes.SelectedNode = node;
            Application.DoEvents();
            return main;
        }

        static TreeList List(frmMain main) { return Get<TreeList>(main, "tlvMain"); }

        /// <summary>A click on a row's check box: the row gets the focus and its check changes.</summary>
        internal static void Check(frmMain main, TreeListNode node)
        {
            // Calling this twice on the same row toggles its check back; the delete test relies on
            // this to uncheck the request form.
            List(main).FocusedNode = node;
            Call(main, "SetCheckedNode", node);
        }

        /// <summary>
        /// Takes column 0 of the top-level rows only, in list order, so tests sort the result where
        /// the order is not fixed.
        /// </summary>
        static string[] Roots(frmMain main) { return List(main).Nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText(0)).ToArray(); }

        [Fact]
        public void a_folder_lists_its_drafts_the_type_combo_filters_them_and_the_box_counts_them()
        {
            // One invention draft with two forms and one utility-model draft with one form, both
            // listed under DraftXSQ.
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            NewDraft(EmSQLX.PTSQXX, "一种工具", "120101");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Sorted, because the list's row order is not what is being tested.
                Assert.Equal(new[] { "一种工具", "一种装置" }, Roots(main).OrderBy(n => n));
                // The invention's two forms appear as child rows under its application row.
                Assert.Equal(2, List(main).Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(0) == "一种装置").Nodes.Count);

                // Choosing a type in the combo refilters the list at once, which leaves only the
                // utility-model draft.
                Get<ComboBox>(main, "cmbSQLXList").SelectedItem = "普通申请新型";
                Assert.Equal(new[] { "一种工具" }, Roots(main));

                // The drafts box itself counts them.
                Get<TreeView>(main, "tvBoxes").SelectedNode = Get<TreeView>(main, "tvBoxes").Nodes["DraftBox"];
                // Column 1 of the box's row holds the count, "2", one for each draft made above.
                Assert.Equal("2", List(main).Nodes[0].GetDisplayText(1));
                main.Close();
            }
        }

        [Fact]
        public void quick_search_by_title_lists_the_matching_drafts_only()
        {
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101");
            NewDraft(EmSQLX.PTSQFM, "一种工具", "110101");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // The search field is set to the title before the text is entered, so "工具" is
                // matched against titles and hits only "一种工具".
                Call(main, "smiSeekOptionInventName_Click", null, EventArgs.Empty);
                Get<TextBox>(main, "txtInputConditions").Text = "工具";
                Call(main, "btnSearch_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "一种工具" }, Roots(main));
                main.Close();
            }
        }

        [Fact]
        public void advanced_search_filters_by_the_title_and_type_given_in_its_window()
        {
            // "一种工具架" matches the title text but is a utility model, so the type filter must drop
            // it; only "一种工具" fits both conditions.
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101");
            NewDraft(EmSQLX.PTSQFM, "一种工具", "110101");
            NewDraft(EmSQLX.PTSQXX, "一种工具架", "120101");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // The advanced-search window is filled in and confirmed while the handler is still
                // waiting on it.
                Answer(() => Call(main, "smiSeekOptionSenior_Click", null, EventArgs.Empty), ("frmSeniorSeekForm", f =>
                {
                    Get<TextBox>(f, "txtFMMC").Text = "工具";
                    Get<ComboBox>(f, "cmbSQLX").Text = "普通申请发明";
                    Get<Button>(f, "btnGeneralOK").PerformClick();
                }));
                Assert.Equal(new[] { "一种工具" }, Roots(main));
                // After an advanced search, the condition link's caption shows the advanced
                // marker.
                Assert.Equal("高级:", Get<LinkLabel>(main, "llConditions").Text);
                main.Close();
            }
        }

        [Fact]
        public void the_case_manager_finds_applications_and_lists_the_cases_of_the_chosen_one()
        {
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101");
            NewDraft(EmSQLX.PTSQFM, "一种工具", "110101");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // The case manager opens without blocking, and DoEvents lets it appear in
                // Application.OpenForms.
                Call(main, "blbiAJManager_ItemClick", null, null);
                Application.DoEvents();
                // Single fails the test if the window did not open or opened twice.
                using (frmCaseList cases = Application.OpenForms.OfType<frmCaseList>().Single())
                {
                    ListView apps = Get<ListView>(cases, "lvSQXX");
                    // Both drafts are listed before any filter is applied.
                    Assert.Equal(2, apps.Items.Count);
                    Get<TextBox>(cases, "txtFMMC").Text = "工具";
                    Get<Button>(cases, "btnSeek").PerformClick();
                    Assert.Equal("一种工具", apps.Items.Cast<ListViewItem>().Single().Text);
                    // Selecting an application row fills lvAJ with its cases. A draft has just one
                    // case, whose second column reads "新申请".
                    apps.Items[0].Selected = true;
                    Assert.Equal("新申请", Get<ListView>(cases, "lvAJ").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                    cases.Close();
                }
                main.Close();
            }
        }

        [Fact]
        public void viewing_a_signed_case_shows_its_documents()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            // Setting the case state to emAJZTYQM is what moves it out of the drafts into
            // SendBox/WaitForSend/WaitForSendXSQ.
            new AnJuanS().UpdateAJZT(EmAJZT.emAJZTYQM, "pkg", DateTime.Now, "CN", sq.RelatedAnJuan.ANJUANBH);
            using (frmMain main = Open("SendBox", "WaitForSend", "WaitForSendXSQ"))
            {
                // The signed case is the only row in that folder. The double-click handler takes
                // null arguments and acts on the focused row.
                List(main).FocusedNode = List(main).Nodes.Cast<TreeListNode>().Single();
                Call(main, "tlvMain_MouseDoubleClick", null, null);
                using (frmShowSQFileList files = Application.OpenForms.OfType<frmShowSQFileList>().Single())
                {
                    Application.DoEvents();
                    // Column 1 of each file row holds the form code, sorted here so the order does
                    // not matter.
                    Assert.Equal(new[] { "100001", "110101" }, Get<ListView>(files, "lvFiles").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(c => c));
                    files.Close();
                }
                main.Close();
            }
        }

        [Fact]
        public void editing_a_draft_document_reopens_the_editor_on_that_application()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // The first child row of the first application is a document; editing it reopens
                // the editor on its application.
                List(main).FocusedNode = List(main).Nodes[0].Nodes[0];
                Call(main, "llModify_Click", null, EventArgs.Empty);
                Application.DoEvents();
                frmEditor editor = Application.OpenForms.OfType<frmEditor>().Single();
                // The editor works on whatever application m_Current_SQXX holds, so this checks
                // that the handler loaded the draft's own one.
                Assert.Equal(sq.ShenQingBH, TALSALIA.Program.m_Current_SQXX.ShenQingBH);
                editor.Close();
                main.Close();
            }
        }

        [Fact]
        public void renaming_an_intermediate_case_saves_the_new_name()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101");
            // Passing the application instead of a type adds a second, intermediate case to it,
            // and AddForm gives that case a document. The case is listed under DraftZJWJ.
            AnJuan mid = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, sq).RelatedAnJuan;
            AddForm(mid, "100012", "<root/>");
            using (frmMain main = Open("DraftBox", "DraftZJWJ"))
            {
                // In DraftZJWJ, the child row under the application is the case, not a document.
                TreeListNode caseNode = List(main).Nodes[0].Nodes[0];
                List(main).FocusedNode = caseNode;
                Answer(() => Call(main, "smiTreeListRename_Click", null, EventArgs.Empty), ("frmRenameString", f =>
                {
                    Get<TextBox>(f, "txtNew").Text = "答复补正";
                    Get<Button>(f, "btnOK").PerformClick();
                }));
                // The new name has to reach both the row text and the ANJUANMC column of the case
                // in the database.
                Assert.Equal("答复补正", caseNode.GetDisplayText(0));
                Assert.Equal("答复补正", new AnJuanS().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single(a => a.ANJUANBH == mid.ANJUANBH).ANJUANMC);
                main.Close();
            }
        }

        [Fact]
        public void changing_the_internal_number_writes_it_into_the_request_form_and_the_case()
        {
            // A bare application whose request form holds only an internal number, so the rename
            // has one value to replace.
            ShenQingXX sq = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, EmSQLX.PTSQFM);
            ShenQingWJ request = AddForm(sq.RelatedAnJuan, "110101", "<发明专利请求书><内部编号>N-1</内部编号></发明专利请求书>");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                List(main).FocusedNode = List(main).Nodes[0];
                Answer(() => Call(main, "smiTreeListRenNBBH_Click", null, EventArgs.Empty), ("frmRenameString", f =>
                {
                    Get<TextBox>(f, "txtNew").Text = "N-2";
                    Get<Button>(f, "btnOK").PerformClick();
                }));
                // The new number is written into the request form's XML, and after the change the
                // form's .doc file is gone.
                Assert.Contains("<内部编号>N-2</内部编号>", File.ReadAllText(TALSALIA.Program.STORE_ROOT_PATH + request.XmlPath));
                Assert.False(File.Exists(TALSALIA.Program.STORE_ROOT_PATH + request.CUNCHULJ));
                // The case row's NEIBUBH takes the same number as the form.
                Assert.Equal("N-2", new AnJuanS().GetAnJuanListByShenQingBH(sq.ShenQingBH).Single().NEIBUBH);
                // Column 1 of the application row shows the internal number.
                Assert.Equal("N-2", List(main).Nodes[0].GetDisplayText(1));
                main.Close();
            }
        }

        [Fact]
        public void deleting_an_application_is_refused_while_the_editor_is_open_and_done_once_it_is_closed()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            // The project folder is resolved before the delete, because afterwards nothing is left
            // to resolve it from.
            string folder = CommonHelper.Get_Project_FullPath(sq.ShenQingLX, sq.ShenQingBH.ToString());
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            using (Form editor = new Form { Text = "电子申请编辑器" })
            {
                List(main).FocusedNode = List(main).Nodes[0];
                editor.Show();
                Application.DoEvents();
                // The refusal message is answered with OK, and Answer's result gives the texts
                // shown.
                var seen = Answer(() => Call(main, "smiTreeListDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("请先关闭编辑器！", seen.Single());
                // After the refusal, the application row must still be in the database.
                Assert.NotNull(new ShenQingXXS().GetShenQingXX(sq.ShenQingBH));

                editor.Close();
                Application.DoEvents();
                // With the editor closed, the confirmation is answered Yes and the delete goes
                // ahead.
                seen = Answer(() => Call(main, "smiTreeListDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)));
                Assert.Contains("确实要删除选中的案卷和文件吗？", seen.Single());
                Assert.Null(new ShenQingXXS().GetShenQingXX(sq.ShenQingBH));
                // Once no cases are left, GetAnJuanListByShenQingBH returns null rather than an
                // empty list.
                Assert.Null(new AnJuanS().GetAnJuanListByShenQingBH(sq.ShenQingBH));
                Assert.Empty(new ShenQingWJS().GetSQFileList(sq.RelatedAnJuan.ANJUANBH));
                // The delete also removes the project folder from disk, not only the rows.
                Assert.False(Directory.Exists(folder));
                Assert.Empty(Roots(main));
                main.Close();
            }
        }

        [Fact]
        public void Deleting_checked_documents_keeps_the_request_form_and_deleting_an_intermediate_case_keeps_its_application()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            AnJuan draft = sq.RelatedAnJuan;
            AnJuan mid = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, sq).RelatedAnJuan;
            AddForm(mid, "100012", "<root/>");
            // Lists one case's form codes from the database, sorted, for comparing before and
            // after a delete.
            Func<AnJuan, string[]> codes = aj => new ShenQingWJS().GetSQFileList(aj.ANJUANBH).Select(f => f.BIAOGEDM).OrderBy(c => c).ToArray();
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Column 3 of a document row holds its form code.
                Func<string, TreeListNode> file = code => List(main).Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(3) == code);
                Check(main, file("110101"));
                // With only the request form checked, the user confirms Yes, a second message is
                // answered OK, and the last text shown says the request form cannot be deleted.
                var seen = Answer(() => Call(main, "llDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("发明专利请求书不能被删除", seen.Last());
                // Checking 110101 again unchecks it, so only the claims stay checked for the
                // second delete.
                Check(main, file("110101"));
                Check(main, file("100001"));
                Answer(() => Call(main, "llDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)));
                // Only the request form is left in the draft case, and the claims' folder is
                // removed from disk.
                Assert.Equal(new[] { "110101" }, codes(draft));
                Assert.False(Directory.Exists(TALSALIA.Program.STORE_ROOT_PATH + draft.AnJuanPath + "100001"));

                // Switching to DraftZJWJ lists the intermediate case under the same application.
                Get<TreeView>(main, "tvBoxes").SelectedNode = Get<TreeView>(main, "tvBoxes").Nodes["DraftBox"].Nodes["DraftZJWJ"];
                List(main).FocusedNode = List(main).Nodes[0].Nodes[0];
                Answer(() => Call(main, "smiTreeListDelete_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)));
                // Deleting the intermediate case leaves the application and its draft case in
                // place.
                Assert.Equal(new[] { draft.ANJUANBH }, new AnJuanS().GetAnJuanListByShenQingBH(sq.ShenQingBH).Select(a => a.ANJUANBH));
                Assert.False(Directory.Exists(TALSALIA.Program.STORE_ROOT_PATH + mid.AnJuanPath));
                // The draft case's files are not touched by deleting the other case.
                Assert.Equal(new[] { "110101" }, codes(draft));
                main.Close();
            }
        }

        [Fact]
        public void the_fee_estimate_of_a_checked_application_charges_the_pages_over_the_threshold()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101");
            // The description, edited to 35 pages and saved as the editor saves it.
            ShenQingWJ description = AddForm(sq.RelatedAnJuan, "100002", Body("100002", "一种装置"), 35);
            // The second save stores the saved state over the row AddForm created, as the editor
            // would after editing.
            description.WENJIANZT = EmWJZT.已保存;
            Assert.True(CommonHelper.GetSaveSQFileInfo(description));
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Checking the application row puts the whole application into the estimate.
                Check(main, List(main).Nodes[0]);
                var seen = Answer(() => Call(main, "llPreCompute_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK)));
                // PreCompute.xml: application 900, publication 50, examination 2500, 5 pages over 30 at 50.
                Assert.Contains("附加费 说明书(250) 总计费用:3700", seen.Single());
                main.Close();
            }
        }

        [Fact]
        public void the_format_check_lists_the_rules_a_checked_request_form_breaks()
        {
            ShenQingXX sq = SQWJClass.CreateTempNewApply(TALSALIA.Program.STORE_ROOT_PATH, EmSQLX.PTSQFM);
            // The title is left empty and 代表人 is empty, so the checks have rules to report.
            AddForm(sq.RelatedAnJuan, "110101", "<发明专利请求书><发明名称></发明名称><申请人><第一申请人><姓名或名称>张三</姓名或名称></第一申请人></申请人><代表人/></发明专利请求书>");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // The only document of this application is the request form, which is the first
                // child row.
                Check(main, List(main).Nodes[0].Nodes[0]);
                string[] rows = null;
                // The result rows are read while the verify window is still open, each joined as
                // column texts with "|", and the window is then closed so the handler returns.
                Answer(() => Call(main, "llVerify_Click", null, EventArgs.Empty), ("frmVerify", f =>
                {
                    rows = Get<ListView>(f, "lvResult").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))).ToArray();
                    f.Close();
                }));
                // At least one reported row names the empty 发明名称 field.
                Assert.Contains(rows, r => r.Contains("发明名称"));
                main.Close();
            }
        }

        [Fact]
        public void the_selection_column_header_checks_every_row_then_none()
        {
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            NewDraft(EmSQLX.PTSQXX, "一种工具", "120101");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Collects the check state of every application row and every document row under
                // it. Distinct leaves a single value only when all of them agree.
                Func<CheckState[]> states = () => List(main).Nodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeListNode>()))
                    .Select(n => (CheckState)((ExtendTag)n.Tag).StateTag).Distinct().ToArray();
                Action clickHeader = () =>
                {
                    // The three handlers are called in the order a real header click goes through,
                    // with the pointer at (10, 5) over the first column's header.
                    Call(main, "tlvMain_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
                    Call(main, "tlvMain_Click", null, EventArgs.Empty);
                    Call(main, "tlvMain_StartSorting", null, EventArgs.Empty);
                };
                clickHeader();
                Assert.Equal(new[] { CheckState.Checked }, states());
                // Once every row is checked, the header caption switches to the uncheck-all text.
                Assert.Equal("选择（全不选）", List(main).GetColumnByVisibleIndex(0).Caption);
                clickHeader();
                Assert.Equal(new[] { CheckState.Unchecked }, states());
                main.Close();
            }
        }

        [Fact]
        public void exporting_a_checked_signed_case_zips_its_documents_with_a_list()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            ShenQingXX other = NewDraft(EmSQLX.PTSQFM, "一种工具", "110101");
            // Both applications are signed so that both are listed, which lets the export be shown
            // to take only the checked one.
            foreach (ShenQingXX signed in new[] { sq, other })
                new AnJuanS().UpdateAJZT(EmAJZT.emAJZTYQM, "pkg", DateTime.Now, "CN", signed.RelatedAnJuan.ANJUANBH);
            string zip = Path.Combine(AppDir, "cases.zip"), unzip = Path.Combine(AppDir, "unzip");
            using (frmMain main = Open("SendBox", "WaitForSend", "WaitForSendXSQ"))
            {
                // In the waiting-to-send folder, the title is in column 1, not column 0.
                Check(main, List(main).Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(1) == "一种装置"));
                // The save dialog is answered with the zip path, then the result message with OK.
                var seen = Answer(() => Call(main, "llExport_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("导出案卷成功！", seen.Last());
                main.Close();
            }
            // The zip is read only after the main window has closed.
            Assert.True(new global::Utility.ZipClass().UnZip(zip, unzip));
            string caseDir = Path.Combine(unzip, sq.RelatedAnJuan.ANJUANBH.ToString());
            // Only the checked case is in the zip, as a folder named after its ANJUANBH.
            Assert.Equal(new[] { caseDir }, Directory.GetDirectories(unzip));
            Assert.Contains("<FAMINGMC>一种装置</FAMINGMC>", File.ReadAllText(Path.Combine(caseDir, "list.xml")));
            Assert.True(File.Exists(Path.Combine(caseDir, "100001", "100001.xml")));
        }

        [Fact]
        public void exporting_checked_documents_of_a_draft_zips_each_with_its_list()
        {
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            string zip = Path.Combine(AppDir, "files.zip"), unzip = Path.Combine(AppDir, "unzip");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Only the claims row of the draft is checked, so only that document is exported.
                Check(main, List(main).Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(3) == "100001"));
                var seen = Answer(() => Call(main, "tsm_exportFile_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("导出文件成功！", string.Join("##", seen));
                main.Close();
            }
            Assert.True(new global::Utility.ZipClass().UnZip(zip, unzip));
            string fileDir = Path.Combine(unzip, "100001");
            // Each exported document becomes a folder holding its .doc, its .xml and a list.xml
            // that names its form code.
            Assert.Equal(new[] { "100001.doc", "100001.xml", "list.xml" }, Directory.GetFiles(fileDir).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("<BIAOGEDM>100001</BIAOGEDM>", File.ReadAllText(Path.Combine(fileDir, "list.xml")));
            // The zip holds no folder besides the checked document's.
            Assert.Equal(new[] { fileDir }, Directory.GetDirectories(unzip));
        }

        [Fact]
        public void importing_an_exported_case_adds_it_as_a_new_draft_application()
        {
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            string zip = Path.Combine(AppDir, "cases.zip");
            // The draft's listing entry for a case in state BJ is zipped directly with
            // ZipMethodOutCase, without going through the window.
            ShenQingListFiles exported = new ShenQingWJS().GetShenQingXXWJ(EmAJZT.BJ, EmAJLX.XSQ).First();
            Assert.True(CommonHelper.ZipMethodOutCase(new System.Collections.ArrayList { exported }, zip));
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                var seen = Answer(() => Call(main, "kzt_importCase_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("案卷导入成功！", string.Join("##", seen));
                // The import adds a second application with the same title next to the original.
                Assert.Equal(new[] { "一种装置", "一种装置" }, Roots(main));
                main.Close();
            }
            // The imported application is the one whose number differs from the original's.
            ShenQingXX imported = new ShenQingXXS().GetShenQingXXList(null, "", "").Single(x => x.ShenQingBH != sq.ShenQingBH);
            AnJuan aj = new AnJuanS().GetAnJuanListByShenQingBH(imported.ShenQingBH).Single();
            Assert.Equal(new[] { "100001", "110101" }, new ShenQingWJS().GetSQFileList(aj.ANJUANBH).Select(f => f.BIAOGEDM).OrderBy(c => c));
            // The imported files sit under the new application's own case folder.
            Assert.True(File.Exists(CommonHelper.Get_XSQ_Case_FullPath(imported.ShenQingLX, imported.ShenQingBH.ToString()) + "100001\\100001.xml"));
        }

        [Fact]
        public void documents_exported_from_one_case_import_into_another_case_and_open_there()
        {
            NewDraft(EmSQLX.PTSQFM, "一种装置", "110101", "100001");
            ShenQingXX sq = NewDraft(EmSQLX.PTSQFM, "一种工具", "110101");
            string zip = Path.Combine(AppDir, "files.zip");
            using (frmMain main = Open("DraftBox", "DraftXSQ"))
            {
                // Finds an application row by the title in column 0.
                Func<string, TreeListNode> draft = name => List(main).Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(0) == name);
                Check(main, draft("一种装置").Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(3) == "100001"));
                Assert.Contains("导出文件成功！", string.Join("##", Answer(() => Call(main, "tsm_exportFile_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)))));
                // The import places files into the focused application, so it must be "一种工具".
                List(main).FocusedNode = draft("一种工具");
                var seen = Answer(() => Call(main, "kzt_importFile_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK)));
                Assert.Contains("文件导入成功!!", string.Join("##", seen));
                // The imported claims appear as a document row under the target application.
                TreeListNode claims = draft("一种工具").Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(3) == "100001");
                List(main).FocusedNode = claims;
                Call(main, "llModify_Click", null, EventArgs.Empty);
                Application.DoEvents();
                frmEditor editor = Application.OpenForms.OfType<frmEditor>().Single();
                Assert.Equal(sq.ShenQingBH, TALSALIA.Program.m_Current_SQXX.ShenQingBH);
                // The editor opens one child window, titled with the claims' form name.
                Assert.Equal("权利要求书", editor.MdiChildren.Single().Text);
                editor.Close();
                main.Close();
            }
            ShenQingWJ added = new ShenQingWJS().GetShenQingWJ(sq.RelatedAnJuan.ANJUANBH, "100001");
            // The copied claims still hold the source draft's text "一种装置。", read from the XML
            // beside the stored .doc path.
            Assert.Contains("一种装置。", File.ReadAllText(TALSALIA.Program.STORE_ROOT_PATH + Path.ChangeExtension(added.CUNCHULJ, ".xml")));
        }
    }
}
