/*
 * Each test seeds the database and case files through the BLL and DAL classes, opens the main
 * window with Start and reaches the editor through a named handler. It then checks the rows, files
 * and XML the flow leaves behind. Answer is given the dialogs a step should open, each paired with
 * the action that answers it, and several assertions read the texts it returns. The Database
 * collection keeps these tests from running in parallel with others in that collection. Tests that
 * switch on guide mode turn it off again in a finally block so later tests start without it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxEvneTro;
using BLL;
using BLL.Models;
using DAL;
using Model;
using TALSALIA.COMMON;
using Tests.Program;
using Utility.Controls;
using Xunit;

namespace Tests.Editor
{
    // Intermediate documents and the editor, started from the main window's menu
    // handlers, with their dialogs answered as the user would.
    [Collection("Database")]
    public class EditorJobsTests : TalsaliaApp
    {
        /// <summary>
        /// A number that passes the application-number check; the registration test also types a
        /// second number that fails it.
        /// </summary>
        const string Sqh = "2020100012343";

        static frmMain Start()
        {
            frmMain main = new frmMain();
            main.Show();
            // Pending window messages are pumped so the window's load work is done before any
            // handler is called.
            Application.DoEvents();
            return main;
        }

        static frmEditor OpenEditor(frmMain main, string handler)
        {
            // The handler is called by name with a null sender and null arguments, and the editor
            // is then read from main's editor field.
            Call(main, handler, null, null);
            Application.DoEvents();
            return Get<frmEditor>(main, "editor");
        }

        static string Field(Form sheet, string name)
        {
            // The ActiveX wrapper takes its arguments by ref, so the parameters themselves are
            // passed.
            return Get<AxforApplication>(sheet, "axforApplication1").FormField(ref name);
        }

        static void SetField(Form sheet, string name, string value)
        {
            Get<AxforApplication>(sheet, "axforApplication1").setFormField(ref name, ref value);
        }

        /// <summary>An application with its number, and a notice for it.</summary>
        static ShenQingXX FiledApplication(string sqh = Sqh, string tzsbh = "T1")
        {
            // The application gets one notice in state WCK that is not deleted; a blank sqh gives
            // an application with no number.
            ShenQingXX sq = NewApplication(sqh);
            new ShenQingXXS().Insert(sq);
            new TongZhiShuS().Insert(new TongZhiShu
            {
                TONGZHISBH = tzsbh, TONGZHISDM = "200101", FAMINGMC = sq.ZhuanLiMC, TONGZHISMC = "权利丧失通知书", SHENQINGBH = sq.ShenQingBH,
                FAWENRQ = new DateTime(2021, 1, 1), DAFURQ = new DateTime(2021, 3, 1), XIAZAIRQ = new DateTime(2021, 1, 2),
                XIAZAICS = 1, ZHUANGTAI = EmTZSZT.WCK, SHIFOUSC = EmSFSC.WSC
            });
            return sq;
        }

        /// <summary>What "更多..." would have put in ShowItem.xml for an invention's extra files.</summary>
        static void Offer(string bgdm, string bgmc)
        {
            ShowItem si = new ShowItem(TALSALIA.Program.CONFIG_ROOT_PATH + "ShowItem.xml");
            // The entry goes under 普通申请发明/ExtraFiles, the list the extra-file selection dialog
            // offers for an invention.
            si.Append("普通申请发明", "ExtraFiles", bgdm, bgmc);
            si.Save();
        }

        static Action<Form> Pick(string list, string text, string ok = "btnOK_Click")
        {
            return f =>
            {
                ListView lv = Get<ListView>(f, list);
                // The selection is cleared first so that only the named item is selected when OK
                // runs; First throws if no item has that text.
                lv.SelectedItems.Clear();
                lv.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
                Call(f, ok, null, EventArgs.Empty);
            };
        }

        /// <summary>Mono's file dialog: types the file name and presses Open.</summary>
        static Action<Form> ChooseFile(string path)
        {
            return f =>
            {
                // The editable combo box takes the typed path, and the Open button is found by its
                // caption.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        static ShenQingWJ OnlyFile(Guid sqbh)
        {
            // Single throws unless the application has exactly one case holding exactly one file,
            // so the helper also asserts those counts.
            return new ShenQingWJS().GetSQFileList(new AnJuanS().GetAnJuanListByShenQingBH(sqbh).Single().ANJUANBH).Single();
        }

        [Fact]
        public void a_reply_to_a_notice_is_a_new_intermediate_case_filled_from_the_notice()
        {
            ShenQingXX sq = FiledApplication();
            Offer("100010", "恢复权利请求书");
            using (frmMain main = Start())
            {
                frmEditor ed = OpenEditor(main, "blbiDFBZ_ItemClick");
                NoticeList notices = Get<NoticeList>(ed, "nlNoticeList");
                // Exactly one notice is listed, shown by its application number.
                Assert.Equal(Sqh, notices.Lists.Items.Cast<ListViewItem>().Single().Text);
                notices.Lists.Items[0].Selected = true;
                patchcontrol patch = Get<patchcontrol>(ed, "pcPatchControl");
                // Making the reply asks which form to create, and the answer picks the one Offer
                // added.
                Answer(() => Call(ed, "pcPathControl_NewClick", patch, EventArgs.Empty), ("frmSelectPCTExtraFile", Pick("lvMain", "恢复权利请求书")));

                ShenQingWJ wj = OnlyFile(sq.ShenQingBH);
                Assert.Equal("100010", wj.BIAOGEDM);
                // The reply is stored under the others folder, with its XML beside the document.
                Assert.Contains("\\others\\", wj.CUNCHULJ);
                Assert.True(File.Exists(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml")));
                // Making the reply moves the notice from WCK to DDF.
                Assert.Equal(EmTZSZT.DDF, new TongZhiShuS().GetTongZhiShuList(sq.ShenQingBH).Single().ZHUANGTAI);
                Assert.Equal(new[] { "恢复权利请求书" }, patch.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));
                frmEditSheet sheet = ed.MdiChildren.OfType<frmEditSheet>().Single();
                // The open sheet is filled from the notice with its application number and notice
                // name.
                Assert.Equal(Sqh, Field(sheet, "申请号"));
                Assert.Equal("权利丧失通知书", Field(sheet, "通知书名称"));

                // Saved with its number cleared, the reply is checked against its own rule file.
                SetField(sheet, "申请号", "");
                string[] findings = null;
                Answer(() => Call(ed, "bbiSave_ItemClick", null, null), ("frmVerify", f =>
                {
                    // Column 3 of each result row holds the finding's message.
                    findings = Get<ListView>(f, "lvResult").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
                    f.Close();
                }));
                Assert.Equal(new[] { "必填内容为空或不应填写的内容已填写" }, findings);
                ed.Dispose();
            }
        }

        [Fact]
        public void a_reply_waits_for_the_application_number_and_keeps_to_one_application()
        {
            // b has no application number; the third application has its own number and its own
            // notice, T3.
            ShenQingXX a = FiledApplication(), b = FiledApplication("", "T2");
            FiledApplication("2020100012351", "T3");
            Offer("100010", "恢复权利请求书");
            using (frmMain main = Start())
            {
                frmEditor ed = OpenEditor(main, "blbiDFBZ_ItemClick");
                ListView notices = Get<NoticeList>(ed, "nlNoticeList").Lists;
                patchcontrol patch = Get<patchcontrol>(ed, "pcPatchControl");
                // reply selects the notice of sqh (or none for null), tries to make a reply and
                // returns the text of the single message box this raises.
                Func<string, string> reply = sqh =>
                {
                    notices.SelectedItems.Clear();
                    if (sqh != null) notices.Items.Cast<ListViewItem>().Single(i => i.Text == sqh).Selected = true;
                    return Answer(() => Call(ed, "pcPathControl_NewClick", patch, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK))).Single();
                };
                Assert.Contains("必须先选择一个通知书", reply(null));
                Assert.Contains("该申请还未获得[受理通知书]", reply(""));
                // The refused reply for b made no case.
                Assert.Null(new AnJuanS().GetAnJuanListByShenQingBH(b.ShenQingBH));

                notices.Items.Cast<ListViewItem>().Single(i => i.Text == Sqh).Selected = true;
                // With a's notice selected, the reply is made; the notice of another application
                // is then refused, and a keeps its single file.
                Answer(() => Call(ed, "pcPathControl_NewClick", patch, EventArgs.Empty), ("frmSelectPCTExtraFile", Pick("lvMain", "恢复权利请求书")));
                Assert.Contains("不是同一个申请", reply("2020100012351"));
                Assert.Equal("100010", OnlyFile(a.ShenQingBH).BIAOGEDM);
                ed.Dispose();
            }
        }

        [Fact]
        public void a_voluntary_submission_registers_the_application_and_adds_a_document_to_it()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = OpenEditor(main, "blbiZDTJ_ItemClick");
                SQXXList apps = Get<SQXXList>(ed, "slSQXXList");
                // The first number typed fails the number check and the dialog stays open behind a
                // message; the second, Sqh, is accepted.
                Action<Form> register = f =>
                {
                    Get<TextBox>(f, "txtFMMC").Text = "一种灯";
                    Get<DevExpress.XtraEditors.TextEdit>(f, "txtSQH").Text = "2020100012345";
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                    Get<DevExpress.XtraEditors.TextEdit>(f, "txtSQH").Text = Sqh;
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                };
                Assert.Contains("申请号验证失败", Answer(() => Call(ed, "slSQXXList_NewClick", apps, EventArgs.Empty),
                    ("frmCreateNewSQXX", register), ("MessageBoxForm", Close(DialogResult.OK)))[1]);
                ShenQingXX sq = new ShenQingXXS().GetShenQingXXList(null, "一种灯", Sqh).Single();
                // The registered application appears under 发明专利 as title(number).
                TreeNode node = apps.tree.Nodes["发明专利"].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("一种灯(" + Sqh + ")", node.Text);

                apps.tree.SelectedNode = node;
                // Selecting the node and calling SelectClick makes it the application the next
                // form is added to.
                Call(ed, "slSQXXList_SelectClick", apps, EventArgs.Empty);
                Offer("100017", "中止程序请求书");
                Answer(() => Call(ed, "pcPathControl_NewClick", Get<patchcontrol>(ed, "pcPatchControl"), EventArgs.Empty),
                    ("frmSelectPCTExtraFile", Pick("lvMain", "中止程序请求书")));
                ShenQingWJ wj = OnlyFile(sq.ShenQingBH);
                Assert.Equal("100017", wj.BIAOGEDM);
                // The new form takes its 发明名称 from the registered application.
                Assert.Equal("一种灯", Field(ed.MdiChildren.OfType<frmEditSheet>().Single(), "发明名称"));
                ed.Dispose();
            }
        }

        [Fact]
        public void a_quick_request_is_made_for_the_chosen_application_and_saved_as_its_own_case()
        {
            ShenQingXX sq = FiledApplication();
            using (frmMain main = Start())
            {
                // The quick request starts from a chosen application, not a notice, and opens its
                // own window outside the editor.
                Answer(() => Call(main, "blbiKJSW_SSQQ_ItemClick", null, null), ("frmSelNotice", Pick("lvSQXX", Sqh)));
                Application.DoEvents();
                TALSALIA.MID.frmQuickRequest request = Application.OpenForms.OfType<TALSALIA.MID.frmQuickRequest>().Single();
                Assert.Equal("实质审查请求书", request.Text);
                Assert.Contains("保存成功", Answer(() => Call(request, "btnSave_Click", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.OK))).Single());
                request.Close();

                ShenQingWJ wj = OnlyFile(sq.ShenQingBH);
                // The request is saved as a 110401 file, with the chosen application's number in
                // its XML.
                Assert.Equal("110401", wj.BIAOGEDM);
                Assert.Contains("<申请号>" + Sqh + "</申请号>", File.ReadAllText(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml")));
            }
        }

        /// <summary>Selects the open document's line of that label (null: the empty line for a next paragraph), as a click does.</summary>
        static DataGridView Select(Form sheet, string label)
        {
            DataGridView lines = Get<AxforApplication>(sheet, "axforApplication1").Controls.OfType<DataGridView>().Single();
            // Rows are matched on the label in column 0, and the value cell in column 1 becomes
            // current. Last takes the final match, which for null is the empty line at the end. A
            // label with no row makes Last throw.
            lines.CurrentCell = lines.Rows.Cast<DataGridViewRow>().Last(r => (string)r.Cells[0].Value == label).Cells[1];
            return lines;
        }

        /// <summary>Types into the open document's line of that label.</summary>
        static void Type(Form sheet, string label, string text)
        {
            DataGridView lines = Select(sheet, label);
            // BeginEdit(true) selects the cell's text so the new text replaces it, and EndEdit
            // commits it as a user's edit would.
            lines.BeginEdit(true);
            lines.EditingControl.Text = text;
            lines.EndEdit();
        }

        [Fact]
        public void a_title_and_claims_typed_into_the_documents_are_saved_exported_and_imported_back()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Assert.Equal(new[] { "发明专利请求书", "说明书", "权利要求书" }, docs.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));
                Edit(ed, docs, "权利要求书");
                frmEditSheet sheet = ed.MdiChildren.OfType<frmEditSheet>().Single();
                Type(sheet, "cn-claims/claim[1]/claim-text", "一种杯子，有把手。");
                // Typing into the empty line after claim 1 adds the next claim, saved as claim 2.
                Type(sheet, null, "根据权利要求1所述的杯子，由玻璃制成。");
                // Typing marks the document unsaved until it is saved.
                Assert.False(Get<AxforApplication>(sheet, "axforApplication1").Saved);
                Edit(ed, docs, "发明专利请求书");
                // The bar holds one check item for each opened document, in the order they were
                // opened.
                Assert.Equal(new[] { "权利要求书", "发明专利请求书" },
                    ((System.Collections.IEnumerable)Get<DevExpress.XtraBars.BarManager>(ed, "bmMainBar").Items).OfType<DevExpress.XtraBars.BarCheckItem>().Select(c => c.Caption));
                Type(sheet, "发明名称", "一种杯子");
                Answer(() => Call(ed, "bbiSaveALL_ItemClick", null, null), ("frmVerify", Close(DialogResult.OK)));
                // The claims entry shows its pages and claims: one page, two claims.
                Assert.Equal("1页:2项", docs.Lists.Items[2].SubItems[1].Text);
                Call(ed, "bbiExit_ItemClick", null, null);

                TreeView boxes = Get<TreeView>(main, "tvBoxes");
                boxes.SelectedNode = boxes.Nodes["DraftBox"].Nodes["DraftXSQ"];
                Application.DoEvents();
                Tests.Main.MainJobsTests.Check(main, Get<DevExpress.XtraTreeList.TreeList>(main, "tlvMain").Nodes[0]);
                string zip = Path.Combine(AppDir, "cases.zip");
                Call(main, "llExport_Click", null, EventArgs.Empty);
                // Export asks for the zip path and reports success, and the import below reads the
                // same zip.
                Assert.Contains("导出案卷成功！", Answer(() => Get<ToolStripMenuItem>(main, "tsm_exportCase").PerformClick(), ("DialogForm", Choose(zip)), ("MessageBoxForm", Close(DialogResult.OK))).Last());
                // the description, never saved, is listed with no pages, which the import reports before it takes the real count
                Assert.Contains("案卷导入成功！", Answer(() => Call(main, "kzt_importCase_Click", null, EventArgs.Empty), ("DialogForm", Choose(zip)),
                    ("MessageBoxForm", Close(DialogResult.OK)), ("MessageBoxForm", Close(DialogResult.OK))).Last());
                main.Close();
            }
            // Import adds a second application rather than replacing the first, so two share the
            // title, and both carry the typed second claim.
            ShenQingXX[] cups = new ShenQingXXS().GetShenQingXXList(null, "一种杯子", "").ToArray();
            Assert.Equal(2, cups.Length);
            foreach (ShenQingXX cup in cups)
            {
                string claims = File.ReadAllText(CommonHelper.Get_XSQ_Case_FullPath(cup.ShenQingLX, cup.ShenQingBH.ToString()) + "100001\\100001.xml");
                Assert.Contains("<claim num=\"2\"><claim-text>根据权利要求1所述的杯子，由玻璃制成。</claim-text></claim>", claims);
            }
        }

        /// <summary>A new invention in the editor, as 新申请文件制作 → 发明专利 leaves it.</summary>
        static frmEditor NewInvention(frmMain main, out dockcontrol docs)
        {
            frmEditor ed = OpenEditor(main, "blbiPTSQ_ItemClick");
            docs = Get<dockcontrol>(ed, "dcDocument");
            return ed;
        }

        static void Edit(frmEditor ed, dockcontrol docs, string name)
        {
            // Only the named item stays selected, so the edit handler opens that document.
            foreach (ListViewItem i in docs.Lists.Items) i.Selected = i.Text == name;
            Call(ed, "dcDocument_EditClick", docs, new FileInfoEvent(name));
        }

        string Picture()
        {
            string jpg = Path.Combine(AppDir, "char.jpg");
            // A blank 8×8 bitmap saved as JPEG gives the tests a real picture file to choose.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(8, 8))
                bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            return jpg;
        }

        [Fact]
        public void an_added_document_is_copied_from_its_template_once_per_form()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Answer(() => Call(ed, "dcDocument_NewClick", docs, EventArgs.Empty), ("frmAddFile", Pick("lvMain", "说明书摘要")));
                // The abstract is stored as a 100004 file, with both its document and its XML
                // copied in.
                ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "100004");
                Assert.Equal("说明书摘要", wj.WENJIANMC);
                Assert.True(File.Exists(AppDir + wj.CUNCHULJ));
                Assert.True(File.Exists(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml")));
                Assert.Equal("说明书摘要", docs.Lists.Items[3].Text);
                // A second add of the same form is refused and makes no record, so the count stays
                // at the three starting forms plus the abstract.
                Assert.Contains("已存在说明书摘要", Answer(() => Call(ed, "dcDocument_NewClick", docs, EventArgs.Empty),
                    ("frmAddFile", Pick("lvMain", "说明书摘要")), ("MessageBoxForm", Close(DialogResult.OK)))[1]);
                Assert.Equal(4, new ShenQingWJS().GetSQFileList(ed.PubSQXX.RelatedAnJuan.ANJUANBH).Count);
                ed.Dispose();
            }
        }

        [Fact]
        public void an_attachment_chosen_under_more_is_offered_from_then_on_and_added_to_the_extra_list()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                dockcontrol extra = Get<dockcontrol>(ed, "dcExtraDocument");
                // The more link opens frmSelShowItem inside the selection dialog; show moves
                // 110401 into the offered list, and only after that can Pick find the form.
                Action<Form> more = f =>
                {
                    Call(f, "llMore_LinkClicked", null, null);
                    Pick("lvMain", "实质审查请求书")(f);
                };
                Action<Form> show = f =>
                {
                    ListBox total = Get<ListBox>(f, "lbTotal");
                    total.SelectedItem = total.Items.Cast<MoBanPZ>().Single(m => m.BiaoGeDM == "110401");
                    Call(f, "btnAdd_Click", null, EventArgs.Empty);
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                };
                Answer(() => Call(ed, "dcExtraDocument_NewClick", extra, EventArgs.Empty), ("frmSelectPCTExtraFile", more), ("frmSelShowItem", show));

                // The choice is written to ShowItem.xml as the only extra file for an invention.
                Assert.Equal("110401", new ShowItem(TALSALIA.Program.CONFIG_ROOT_PATH + "ShowItem.xml").GetShowItems("普通申请发明", "ExtraFiles").Single().BiaoGeDM);
                Assert.Equal(new[] { "实质审查请求书" }, extra.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));
                // A file added from the extra list is stored with WENJIANLX FJWJ.
                Assert.Equal(EmWJLX.FJWJ, new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "110401").WENJIANLX);
                Assert.Equal("实质审查请求书", ed.MdiChildren.OfType<frmEditSheet>().Single().Text);
                ed.Dispose();
            }
        }

        [Fact]
        public void an_amended_translation_is_added_to_a_PCT_application_from_its_template()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = OpenEditor(main, "blbiPCTFM_ItemClick");
                // A new PCT invention starts with only the entry declaration.
                Assert.Equal("国际申请进入中国国家阶段声明", Get<dockcontrol>(ed, "dcPCTNewApply").Lists.Items.Cast<ListViewItem>().Single().Text);
                ModifyText amended = Get<ModifyText>(ed, "dcModifyText");
                Answer(() => Call(ed, "dcModifyText_NewClick", amended, EventArgs.Empty), ("frmPCTModifyText", Pick("listView_modify", "按照条约第19条修改的声明或说明")));

                Assert.Equal(new[] { "按照条约第19条修改的声明或说明" }, amended.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The amendment is stored as form 150123, with type XGYW, under the PCT_inventions
                // folder.
                ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "150123");
                Assert.Equal(EmWJLX.XGYW, wj.WENJIANLX);
                Assert.Contains("\\PCT_inventions\\", wj.CUNCHULJ);
                Assert.Equal("按照条约第19条修改的声明或说明", ed.MdiChildren.OfType<frmEditSheet>().Single().Text);
                ed.Dispose();
            }
        }

        [Fact]
        public void a_deleted_document_leaves_the_case_but_the_request_form_stays()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Guid ajbh = ed.PubSQXX.RelatedAnJuan.ANJUANBH;
                string claims = AppDir + new ShenQingWJS().GetShenQingWJ(ajbh, "100001").CUNCHULJ;
                Edit(ed, docs, "权利要求书");
                // Confirming removes the claims record and its folder, closes its open sheet and
                // drops it from the list.
                Answer(() => Call(ed, "dcDocument_DeleteClick", docs, new FileInfoEvent("权利要求书")), ("MessageBoxForm", Close(DialogResult.Yes)));
                Assert.Null(new ShenQingWJS().GetShenQingWJ(ajbh, "100001"));
                Assert.False(Directory.Exists(Path.GetDirectoryName(claims)));
                Assert.Empty(ed.MdiChildren);
                Assert.Equal(new[] { "发明专利请求书", "说明书" }, docs.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));

                foreach (ListViewItem i in docs.Lists.Items) i.Selected = i.Text == "发明专利请求书";
                // The request form is refused after the confirmation, and its 110101 record stays.
                Assert.Contains("不能被删除", Answer(() => Call(ed, "dcDocument_DeleteClick", docs, new FileInfoEvent("发明专利请求书")),
                    ("MessageBoxForm", Close(DialogResult.Yes)), ("MessageBoxForm", Close(DialogResult.OK)))[1]);
                Assert.NotNull(new ShenQingWJS().GetShenQingWJ(ajbh, "110101"));
                ed.Dispose();
            }
        }

        [Fact]
        public void save_writes_the_form_takes_its_title_and_pages_and_shows_the_format_check()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Edit(ed, docs, "发明专利请求书");
                frmEditSheet sheet = ed.MdiChildren.OfType<frmEditSheet>().Single();
                // Saving without a title stops at a message box before any check runs; entry 0 is
                // the first of the two message boxes.
                Assert.Contains("发明名称不能为空", Answer(() => Call(ed, "bbiSave_ItemClick", null, null),
                    ("MessageBoxForm", Close(DialogResult.OK)), ("MessageBoxForm", Close(DialogResult.OK)))[0]);

                SetField(sheet, "发明名称", "一种杯子");
                string[] findings = null;
                Answer(() => Call(ed, "bbiSave_ItemClick", null, null), ("frmVerify", f =>
                {
                    findings = Get<ListView>(f, "lvResult").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
                    f.Close();
                }));
                // After the title is set, the save opens the format check, which lists at least
                // one finding.
                Assert.NotEmpty(findings);
                Guid ajbh = ed.PubSQXX.RelatedAnJuan.ANJUANBH;
                ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ajbh, "110101");
                // Saving records the page count, writes the title into the XML and copies it to
                // the application's ZhuanLiMC.
                Assert.Equal(1, wj.PAGES);
                Assert.Contains("<发明名称>一种杯子</发明名称>", File.ReadAllText(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml")));
                Assert.Equal("一种杯子", new ShenQingXXS().GetShenQingXX(ed.PubSQXX.ShenQingBH).ZhuanLiMC);
                Assert.Equal("1页", docs.Lists.Items[0].SubItems[1].Text);

                // Save all saves both open texts; the claims are a body text that the check leaves out.
                Edit(ed, docs, "权利要求书");
                string[] files = null;
                Answer(() => Call(ed, "bbiSaveALL_ItemClick", null, null), ("frmVerify", f =>
                {
                    // Column 1 holds the file name of each finding.
                    files = Get<ListView>(f, "lvResult").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Distinct().ToArray();
                    f.Close();
                }));
                // Only the request form is listed, though the claims were saved too.
                Assert.Equal(new[] { "发明专利请求书" }, files);
                // COUNTS records the single claim in the new claims text.
                Assert.Equal(1, new ShenQingWJS().GetShenQingWJ(ajbh, "100001").COUNTS);
                Assert.Equal("1页:1项", docs.Lists.Items[2].SubItems[1].Text);
                ed.Dispose();
            }
        }

        [Fact]
        public void the_correction_dialog_browses_folders_and_a_correction_made_from_an_earlier_text_opens_side_by_side_and_saves_the_amended_XML()
        {
            ShenQingXX sq = FiledApplication();
            AnJuan aj = NewCase(sq);
            new IAnJuan().Insert(aj);
            ShenQingWJ claims = NewFile(aj, "100001");
            // The claims file is placed by hand under the case's new folder: an empty document
            // plus an XML with two claims.
            claims.CUNCHULJ = "\\cases\\inventions\\" + sq.ShenQingBH + "\\new\\100001\\100001.doc";
            new IShenQingWJ().Insert(claims);
            Directory.CreateDirectory(Path.GetDirectoryName(AppDir + claims.CUNCHULJ));
            File.WriteAllText(AppDir + claims.CUNCHULJ, "");
            File.WriteAllText(AppDir + Path.ChangeExtension(claims.CUNCHULJ, ".xml"), "<cn-application-body><cn-claims><claim num=\"1\"><claim-text>一种杯子。</claim-text></claim>"
                + "<claim num=\"2\"><claim-text>根据权利要求1所述的杯子。</claim-text></claim></cn-claims></cn-application-body>");
            using (frmMain main = Start())
            {
                frmEditor ed = OpenEditor(main, "blbiDFBZ_ItemClick");
                Get<NoticeList>(ed, "nlNoticeList").Lists.Items[0].Selected = true;
                Action<Form> earlierText = f =>
                {
                    // 其他文件: the folders from "/" down to the program's Config\, which lists its XML files
                    TreeView folders = Get<TreeView>(f, "tvDirectoryList");
                    TreeNode folder = folders.Nodes.Cast<TreeNode>().Single(n => n.Text == "/");
                    // AppDir is an absolute path, so splitting it at / gives an empty first part,
                    // which is skipped; the other parts are opened one level at a time from the
                    // root node.
                    foreach (string name in (AppDir + "/Config").Split('/').Skip(1))
                    {
                        folder.Expand();
                        folder = folder.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                    }
                    folders.SelectedNode = folder;
                    Assert.Contains("ShowItem.xml", Get<ListView>(f, "lvModify").Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Checking bciModify switches the dialog from folders to cases;
                    // double-clicking the case and then its file makes the correction from that
                    // earlier text.
                    Get<DevExpress.XtraBars.BarCheckItem>(f, "bciModify").Checked = true;
                    Call(f, "bciModify_CheckedChanged", null, null);
                    Get<ListView>(f, "lvAnJuanList").Items[0].Selected = true;
                    Call(f, "lvAnJuanList_MouseDoubleClick", null, null);
                    Get<ListView>(f, "lvModify").Items[0].Selected = true;
                    Call(f, "lvModify_MouseDoubleClick", null, null);
                };
                Answer(() => Call(ed, "pcPathControl_ArchiveClick", Get<patchcontrol>(ed, "pcPatchControl"), EventArgs.Empty), ("frmSelPatch", earlierText));

                frmEditPatchSheet sheet = ed.MdiChildren.OfType<frmEditPatchSheet>().Single();
                // With the earlier text and the correction open side by side, paragraph replace is
                // enabled.
                Assert.True(Get<DevExpress.XtraBars.BarButtonItem>(ed, "bbiParagraphReplace").Enabled);
                Call(ed, "bbiParagraphReplace_ItemClick", null, null);
                // The earlier text's claim 1 goes in place of the correction's claim 2, chosen on its line.
                Control panes = Get<AxdoubleApplication>(sheet, "axdoubleApplication1").Controls[0];
                ListView paras = panes.Controls.OfType<ListView>().Single();
                Assert.Equal(new[] { "1", "2" }, paras.Items.Cast<ListViewItem>().Select(i => i.Text));
                DataGridView correction = (DataGridView)panes.Controls.OfType<SplitContainer>().Single().Panel2.Controls[0];
                // Rows count from 0, so row 1 is the second claim's line, and OnItemActivate is
                // invoked directly as a double-click would.
                correction.CurrentCell = correction.Rows[1].Cells[1];
                paras.FocusedItem = paras.Items[0];
                Call(paras, "OnItemActivate", EventArgs.Empty);
                string amended = AppDir + sheet.Tsq.XmlPath;
                // The save opens no dialog; the amended XML goes under others as a BZWJ file
                // marked saved.
                Assert.Empty(Answer(() => Call(ed, "bbiSave_ItemClick", null, null)));
                Assert.Contains("<claim num=\"2\"><claim-text>一种杯子。</claim-text></claim>", File.ReadAllText(amended));
                Assert.Contains("\\others\\", sheet.Tsq.XmlPath);
                Assert.Equal(EmWJLX.BZWJ, sheet.Tsq.WENJIANLX);
                Assert.True(sheet.Tsq.IsSaved);
                ed.Dispose();
            }
        }

        [Fact]
        public void a_rare_character_picture_is_kept_with_the_case()
        {
            string jpg = Picture();
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Action<Form> add = f =>
                {
                    // tsmiAdd opens frmSPZModi, whose browse button opens the file dialog;
                    // frmSPZGL is closed only once both have been answered.
                    Get<ComboBox>(f, "cmbField").Text = "发明名称";
                    Call(f, "tsmiAdd_Click", null, EventArgs.Empty);
                    f.Close();
                };
                Action<Form> modi = f =>
                {
                    Get<DevExpress.XtraEditors.SpinEdit>(f, "teXuHao").Value = 1;
                    Call(f, "beFileName_ButtonClick", null, null);
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                };
                Answer(() => Call(ed, "bbiSPZGL_ItemClick", null, null), ("frmSPZGL", add), ("frmSPZModi", modi), ("DialogForm", ChooseFile(jpg)));

                // Pictures and SPZ.xml are kept in the case's uncommon folder, and the XML records
                // the field, the serial number and the picture's file name.
                string store = AppDir + ed.PubSQXX.RelatedAnJuan.AnJuanPath + "uncommon";
                System.Xml.XmlElement spz = (System.Xml.XmlElement)new System.Xml.XmlDocument { InnerXml = File.ReadAllText(store + "\\SPZ.xml") }.SelectSingleNode("SPZList/SPZ");
                Assert.Equal("发明名称", spz.GetAttribute("Filedname"));
                Assert.Equal("1", spz.GetAttribute("Sn"));
                Assert.True(File.Exists(store + "\\" + spz.GetAttribute("Picname")));
                ed.Dispose();
            }
        }

        [Fact]
        public void the_documents_menu_is_answered_with_the_file_list_the_agents_fields_and_a_special_character()
        {
            string jpg = Picture();
            IDelegateCompany agency = new IDelegateCompany();
            agency.Insert("11001", "某代理所");
            agency.InsertPerson(new clsDelegatePerson { DAILIJGDM = "11001", XINGMING = "李四", GONGZUOZH = "G1", DIANHUA = "123" });
            agency.InsertPerson(new clsDelegatePerson { DAILIJGDM = "11001", XINGMING = "王五", GONGZUOZH = "G2", DIANHUA = "456" });
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Edit(ed, docs, "发明专利请求书");
                frmEditSheet sheet = ed.MdiChildren.OfType<frmEditSheet>().Single();
                // menu selects the labelled line, clicks the context-menu entry with that caption
                // and returns the line's value afterwards.
                Func<string, string, string> menu = (label, caption) =>
                {
                    DataGridView lines = Select(sheet, label);
                    lines.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                    return (string)lines.CurrentRow.Cells[1].Value;
                };

                // The file list becomes one semicolon-ended entry per document, in list order,
                // with each document's code and name.
                Assert.Equal("0,1,110101,发明专利请求书,0,;0,2,100002,说明书,0,;0,3,100001,权利要求书,0,0;", menu("申请文件清单/申请文件信息", "导入文件清单"));
                string agent = null;
                Action<Form> none = f => Call(f, "btnOK_Click", null, EventArgs.Empty), cancel = Close(DialogResult.Cancel);
                // Pressing OK with no agent checked is refused with a message; the dialog stays
                // open until cancelled, and the line keeps an empty value.
                Assert.Contains("请选择代理人!", Answer(() => agent = menu("专利代理机构/代理人/电话", "导入代理人"), ("frmDelegateInfo", none), ("MessageBoxForm", Close(DialogResult.OK)), ("frmDelegateInfo", cancel))[1]);
                Assert.Equal("", agent);
                // The answer fills the agency's fields and its agent's, not the applicant's phone or
                // the inventor's name; the second agent finds no second agent's fields in the form.
                Answer(() => agent = menu("专利代理机构/代理人/电话", "导入代理人"), ("frmDelegateInfo", f =>
                {
                    foreach (ListViewItem person in Get<ListView>(f, "lvPerson").Items) person.Checked = true;
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                }));
                // The line shows the first agent's phone.
                Assert.Equal("123", agent);
                Action<Form> pick = f =>
                {
                    // btnAdd opens the file dialog, which is answered with the test picture; the
                    // picture is then chosen from lvPicture.
                    Call(f, "btnAdd_Click", null, EventArgs.Empty);
                    Get<ListView>(f, "lvPicture").Items[0].Selected = true;
                    Call(f, "btnOK_Click", null, EventArgs.Empty);
                };
                string character = null;
                Answer(() => character = menu("内部编号", "插入特殊字符"), ("GetPicture", pick), ("DialogForm", ChooseFile(jpg)));
                // The line's value is the full path of the picture's copy in SpecialChar.
                Assert.EndsWith("SpecialChar/char.jpg", character.Replace('\\', '/'));
                Assert.True(File.Exists(character));

                Type(sheet, "发明名称", "一种杯子");
                // The saved XML carries each answer. Only the first agent appears, and the
                // applicant's phone and the inventor's name stay empty.
                Answer(() => Call(ed, "bbiSave_ItemClick", null, null), ("frmVerify", Close(DialogResult.OK)));
                string saved = File.ReadAllText(AppDir + Path.ChangeExtension(sheet.Tsq.CUNCHULJ, ".xml"));
                Assert.Contains("<申请文件信息>0,1,110101,", saved);
                Assert.Contains("<专利代理机构><名称>某代理所</名称><代码>11001</代码><代理人><姓名>李四</姓名><工作证号>G1</工作证号><电话>123</电话></代理人></专利代理机构>", saved);
                Assert.Contains("<电话></电话><用户代码>", saved);
                Assert.Contains("<第一发明人><姓名></姓名>", saved);
                Assert.Contains("<内部编号>" + character + "</内部编号>", saved);
                ed.Dispose();
            }
        }

        static void GuideMode(bool on)
        {
            Type settings = typeof(frmMain).Assembly.GetType("TALSALIA.Properties.Settings");
            // IsGuideMode is set on the settings' Default instance, found by reflection in the
            // assembly that holds frmMain.
            settings.GetProperty("IsGuideMode").SetValue(settings.GetProperty("Default").GetValue(null), on);
        }

        [Fact]
        public void the_invalidation_wizard_writes_the_request_from_its_tabs_and_saves_it()
        {
            GuideMode(true);
            try
            {
                using (frmMain main = Start())
                {
                    frmEditor ed = OpenEditor(main, "blbiFSWXWX_ItemClick");
                    dockcontrol forms = Get<dockcontrol>(ed, "dcFSWXNewApply");
                    forms.Lists.Items[0].Selected = true;
                    // In guide mode, editing the request opens its wizard instead of the plain
                    // sheet.
                    Call(ed, "dcFSWXNewApply_EditClick", forms, new FileInfoEvent("专利权无效宣告请求书"));
                    TALSALIA.REI.frmWXApplicationsWizard wizard = ed.MdiChildren.OfType<TALSALIA.REI.frmWXApplicationsWizard>().Single();
                    Get<TextBox>(wizard, "tbZlNo").Text = "ZL201010001234.5";
                    Get<TextBox>(wizard, "tbFmName").Text = "一种装置";
                    Get<TextBox>(wizard, "claimerName").Text = "张三";
                    Get<TextBox>(wizard, "claimerAddr2").Text = "东城区1号";
                    Get<TextBox>(wizard, "claimerPostCode").Text = "100010";
                    Get<TextBox>(wizard, "claimerId").Text = "110101199001011234";
                    // The wizard is moved to tabPage9 before saving.
                    Get<TabControl>(wizard, "tabControl1").SelectedTab = Get<TabPage>(wizard, "tabPage9");
                    Assert.Empty(Answer(() => Call(ed, "bbiSave_ItemClick", null, null)));

                    ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "101001");
                    Assert.Equal(1, wj.PAGES);
                    System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                    // The XML is read from the path held by the wizard's Submission.
                    xml.Load(AppDir + wizard.Submission.XmlPath);
                    Assert.Equal("ZL201010001234.5", xml.SelectSingleNode("专利权无效宣告请求书/专利申请/专利号").InnerText);
                    Assert.Equal("张三", xml.SelectSingleNode("专利权无效宣告请求书/无效宣告请求人/申请人/姓名或名称").InnerText);
                    ed.Dispose();
                }
            }
            finally
            {
                GuideMode(false);
            }
        }

        [Fact]
        public void leaving_the_editor_with_nothing_written_drops_the_new_application()
        {
            using (frmMain main = Start())
            {
                frmEditor ed = NewInvention(main, out dockcontrol docs);
                Guid sqbh = ed.PubSQXX.ShenQingBH, ajbh = ed.PubSQXX.RelatedAnJuan.ANJUANBH;
                string folder = CommonHelper.Get_Project_FullPath(EmSQLX.PTSQFM, sqbh.ToString());
                Assert.NotNull(new ShenQingXXS().GetShenQingXX(sqbh));
                Edit(ed, docs, "说明书");
                // Leaving with nothing written asks no question, and the editor disposes itself.
                Assert.Empty(Answer(() => Call(ed, "bbiExit_ItemClick", null, null)));
                Assert.True(ed.IsDisposed);
                // The application, its case, its files and its folder are all removed, and the
                // current application is cleared.
                Assert.Null(new ShenQingXXS().GetShenQingXX(sqbh));
                Assert.Null(new AnJuanS().GetAnJuanListByShenQingBH(sqbh));
                Assert.Empty(new ShenQingWJS().GetSQFileList(ajbh));
                Assert.False(Directory.Exists(folder));
                Assert.Null(TALSALIA.Program.m_Current_SQXX);
                // main is flagged to reload its list.
                Assert.True(main.NeedRefreshTreeList);

                // 草稿箱 counts no new application, as its list shows none.
                TreeView boxes = Get<TreeView>(main, "tvBoxes");
                boxes.SelectedNode = boxes.Nodes["DraftBox"];
                Application.DoEvents();
                // Column 1 of the draft box's row holds its count.
                Assert.Equal("0", Get<DevExpress.XtraTreeList.TreeList>(main, "tlvMain").Nodes[0].GetDisplayText(1));
            }
        }

        /// <summary>
        /// Fills the request form's wizard as far as preview needs, previews it and saves; the
        /// filled form passes its format check.
        /// </summary>
        void SaveFromWizard(frmEditor ed, TALSALIA.INV.frmPatentApplicationsWizard wizard, string name)
        {
            // The wizard's controls are private fields of frmPatentApplicationsWizard, so they are
            // looked up on that type. GetField called on a derived type does not return private
            // fields declared in its base.
            Func<string, object> field = f => typeof(TALSALIA.INV.frmPatentApplicationsWizard).GetField(f, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard);
            ((TextBox)field("tbFmName")).Text = name;
            ((TextBox)field("claimerName")).Text = "张三";
            // The applicant is added through its button handler, which puts the typed name in the
            // applicant section of the saved XML.
            typeof(TALSALIA.INV.frmPatentApplicationsWizard).GetMethod("btAddApplicant_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty });
            ((TabControl)field("tabControl1")).SelectedTab = (TabPage)field("tabPage5");
            Assert.Empty(Answer(() => Call(ed, "bbiSave_ItemClick", null, null)));
        }

        [Fact]
        public void a_new_application_gets_its_forms_and_in_guide_mode_its_request_is_written_by_the_wizard()
        {
            GuideMode(true);
            try
            {
                using (frmMain main = Start())
                {
                    var kinds = new[]
                    {
                        ("blbiPTSQXX_ItemClick", new[] { "实用新型专利请求书", "说明书", "权利要求书", "说明书附图" }, "frmPatentSYXX"),
                        ("blbiPTSQWG_ItemClick", new[] { "外观设计专利请求书", "外观设计图片或照片", "外观设计简要说明" }, "frmPatentWGSJ"),
                        ("blbiPTSQ_ItemClick", new[] { "发明专利请求书", "说明书", "权利要求书" }, "frmPatentApplicationsWizard"),
                    };
                    frmEditor ed = null;
                    dockcontrol docs = null;
                    // Each kind opens its own editor, after disposing the one before. Its form
                    // list and file records must match, and its first form must open the wizard of
                    // that name.
                    foreach (var (handler, forms, wizard) in kinds)
                    {
                        if (ed != null) ed.Dispose();
                        ed = OpenEditor(main, handler);
                        docs = Get<dockcontrol>(ed, "dcDocument");
                        Assert.Equal(forms, docs.Lists.Items.Cast<ListViewItem>().Select(i => i.Text));
                        Assert.Equal(forms.Length, new ShenQingWJS().GetSQFileList(ed.PubSQXX.RelatedAnJuan.ANJUANBH).Count);
                        Edit(ed, docs, forms[0]);
                        Assert.Equal(wizard, ed.MdiChildren.Single().Name);
                    }

                    // The loop ends in the invention editor, so the request wizard saved is the
                    // invention's.
                    SaveFromWizard(ed, (TALSALIA.INV.frmPatentApplicationsWizard)ed.MdiChildren.Single(), "一种杯子");
                    ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "110101");
                    Assert.Equal(1, wj.PAGES);
                    Assert.Equal("一种杯子", new ShenQingXXS().GetShenQingXX(ed.PubSQXX.ShenQingBH).ZhuanLiMC);
                    System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                    xml.Load(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml"));
                    Assert.Equal("张三", xml.SelectSingleNode("发明专利请求书/申请人/第一申请人/姓名或名称").InnerText);
                    ed.Dispose();
                }
            }
            finally
            {
                GuideMode(false);
            }
        }

        [Fact]
        public void a_PCT_national_phase_entry_gets_its_declaration_written_by_the_wizard()
        {
            GuideMode(true);
            try
            {
                using (frmMain main = Start())
                {
                    frmEditor ed = OpenEditor(main, "blbiPCTXX_ItemClick");
                    // The PCT utility-model entry is only checked for its panel title and
                    // ShenQingLX.
                    Assert.Equal("PCT实用新型新申请", Get<DevExpress.XtraBars.Docking.DockPanel>(ed, "dpPCTNewApply").Text);
                    Assert.Equal(EmSQLX.PCTXX, ed.PubSQXX.ShenQingLX);
                    ed.Dispose();

                    ed = OpenEditor(main, "blbiPCTFM_ItemClick");
                    dockcontrol docs = Get<dockcontrol>(ed, "dcPCTNewApply");
                    docs.Lists.Items[0].Selected = true;
                    Call(ed, "dcPCTNewApply_EditClick", docs, new FileInfoEvent("国际申请进入中国国家阶段声明"));
                    // The international number field is read through the base wizard type, as
                    // SaveFromWizard does.
                    TALSALIA.PCT.frmPCTFMApplicationsWizard wizard = ed.MdiChildren.OfType<TALSALIA.PCT.frmPCTFMApplicationsWizard>().Single();
                    ((TextBox)typeof(TALSALIA.INV.frmPatentApplicationsWizard).GetField("tbGjsqh", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard)).Text = "PCT/CN2020/000001";
                    SaveFromWizard(ed, wizard, "一种灯");

                    ShenQingXX sq = new ShenQingXXS().GetShenQingXX(ed.PubSQXX.ShenQingBH);
                    Assert.Equal("一种灯", sq.ZhuanLiMC);
                    // Saving copies the title and the international number into the application.
                    Assert.Equal("PCT/CN2020/000001", sq.GuoJiSQH);
                    Assert.Equal(1, new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "150101").PAGES);
                    ed.Dispose();
                }
            }
            finally
            {
                GuideMode(false);
            }
        }

        [Fact]
        public void the_disabled_reexamination_request_still_runs_through_its_wizard_when_called()
        {
            GuideMode(true);
            try
            {
                using (frmMain main = Start())
                {
                    // Both menu buttons are disabled, yet the handler still opens the editor when
                    // called directly.
                    Assert.False(Get<DevExpress.XtraBars.BarButtonItem>(main, "blbiFSWXFS").Enabled);
                    Assert.False(Get<DevExpress.XtraBars.BarButtonItem>(main, "blbiFSWXWX").Enabled);
                    frmEditor ed = OpenEditor(main, "blbiFSWXFS_ItemClick");
                    Assert.Equal("复审新申请", Get<DevExpress.XtraBars.Docking.DockPanel>(ed, "dpFSWXNewApply").Text);
                    dockcontrol docs = Get<dockcontrol>(ed, "dcFSWXNewApply");
                    docs.Lists.Items[0].Selected = true;
                    Call(ed, "dcFSWXNewApply_EditClick", docs, new FileInfoEvent("复审请求书"));
                    TALSALIA.REI.frmFSApplicationsWizard wizard = ed.MdiChildren.OfType<TALSALIA.REI.frmFSApplicationsWizard>().Single();
                    ((TextBox)typeof(TALSALIA.INV.frmPatentApplicationsWizard).GetField("tbZlNo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard)).Text = Sqh;
                    // Sqh is typed as the patent number and comes out in the XML as 申请号.
                    SaveFromWizard(ed, wizard, "一种装置");

                    ShenQingWJ wj = new ShenQingWJS().GetShenQingWJ(ed.PubSQXX.RelatedAnJuan.ANJUANBH, "100901");
                    System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                    xml.Load(AppDir + Path.ChangeExtension(wj.CUNCHULJ, ".xml"));
                    Assert.Equal(Sqh, xml.SelectSingleNode("复审请求书/专利申请/申请号").InnerText);
                    Assert.Equal("一种装置", new ShenQingXXS().GetShenQingXX(ed.PubSQXX.ShenQingBH).ZhuanLiMC);
                    ed.Dispose();
                }
            }
            finally
            {
                GuideMode(false);
            }
        }
    }
}
