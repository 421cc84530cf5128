/*
 * Lets the user maintain delegate persons. The grid is filled from IDelegateCompany.SelectPerson,
 * and selecting a row copies its name, licence number and phone into three text boxes. The add,
 * modify and delete buttons write those boxes back through a fresh IDelegateCompany, then reload
 * the whole grid even when the write threw, so the grid always shows stored data rather than local
 * edits. Modify and delete identify the person by the hidden DAILIRBH of the current row. Errors
 * are logged and shown in a message box, never rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Model;
using DAL;
using Utility;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 设置代理人:新增、修改、删除代理人,新增的代理人属于已设置的代理机构
    /// </summary>
    public partial class frmDelegatePerson : Form
    {
        public frmDelegatePerson()
        {
            InitializeComponent();
        }

        private void frmDelegatePerson_Load(object sender, EventArgs e)
        {
            RefreshPersonList();
        }

        private void RefreshPersonList()
        {
            try
            {
                // Only the first table of the returned DataSet is bound. The grid generates one
                // column per result column, named after it, and the lookups below depend on those
                // names. If the query lacks one of them, the lookup fails inside this try and the
                // error is logged and shown.
                DataSet ds = new IDelegateCompany().SelectPerson();
                dgvPerson.DataSource = ds.Tables[0];
                // The key columns are hidden rather than removed, so they stay in the bound rows.
                // SelectedRow reads DAILIRBH from them for modify and delete.
                dgvPerson.Columns["DAILIRBH"].Visible = false;
                dgvPerson.Columns["DAILIJGDM"].Visible = false;
                dgvPerson.Columns["XINGMING"].HeaderText = "姓名";
                dgvPerson.Columns["GONGZUOZH"].HeaderText = "执业证号";
                dgvPerson.Columns["DIANHUA"].HeaderText = "电话";
            }
            catch (Exception ex)
            {
                LogHelper.UIError("读取代理人失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// 当前选中的代理人,没有选中时为 null
        /// </summary>
        private DataRowView SelectedRow()
        {
            // CurrentRow is null when the grid has no current row, so every caller must handle a
            // null result.
            if (dgvPerson.CurrentRow == null) return null;
            return dgvPerson.CurrentRow.DataBoundItem as DataRowView;
        }

        private void dgvPerson_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView row = SelectedRow();
            // With no current row the text boxes keep what they last showed. After a refresh that
            // empties the grid, they still hold the old person.
            if (row == null) return;
            // Convert.ToString turns a DBNull cell into an empty string, so a missing licence
            // number or phone shows as a blank box instead of throwing.
            txtXM.Text = Convert.ToString(row["XINGMING"]);
            txtGZZH.Text = Convert.ToString(row["GONGZUOZH"]);
            txtDH.Text = Convert.ToString(row["DIANHUA"]);
        }

        private clsDelegatePerson GetPerson()
        {
            // Only the name is required; licence number and phone may be empty. A null return
            // tells the caller that validation failed and the message was already shown.
            if (txtXM.Text.Trim() == "")
            {
                MessageBox.Show("代理人姓名不能为空!", "提示");
                return null;
            }
            clsDelegatePerson person = new clsDelegatePerson();
            person.XINGMING = txtXM.Text.Trim();
            person.GONGZUOZH = txtGZZH.Text.Trim();
            person.DIANHUA = txtDH.Text.Trim();
            return person;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clsDelegatePerson person = GetPerson();
            if (person == null) return;
            try
            {
                IDelegateCompany dal = new IDelegateCompany();
                // The new person's organization code comes from the DAL's Select result, so a new
                // person always joins that organization. If this read throws, the insert is
                // skipped and the error is reported like any other.
                person.DAILIJGDM = dal.Select().DAILIJGDM;
                dal.InsertPerson(person);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("新增代理人失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            // The refresh runs after success and failure alike.
            RefreshPersonList();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            DataRowView row = SelectedRow();
            if (row == null)
            {
                MessageBox.Show("请选择要修改的代理人!", "提示");
                return;
            }
            clsDelegatePerson person = GetPerson();
            if (person == null) return;
            // Name, licence and phone come from the text boxes, but the key comes from the current
            // row. The boxes must therefore still describe the row being edited; selecting another
            // row first overwrites them through SelectionChanged.
            person.DAILIRBH = Convert.ToInt32(row["DAILIRBH"]);
            try
            {
                new IDelegateCompany().UpdatePerson(person);
            }
            catch (Exception ex)
            {
                LogHelper.UIError("修改代理人失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            RefreshPersonList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRowView row = SelectedRow();
            if (row == null)
            {
                MessageBox.Show("请选择要删除的代理人!", "提示");
                return;
            }
            // Any answer other than Yes returns before the delete and also skips the refresh.
            if (DialogResult.Yes != MessageBox.Show("是否确实删除代理人" + Convert.ToString(row["XINGMING"]) + "?", "请确定", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            try
            {
                new IDelegateCompany().DeletePerson(Convert.ToInt32(row["DAILIRBH"]));
            }
            catch (Exception ex)
            {
                LogHelper.UIError("删除代理人失败-----------", ex);
                MessageBox.Show(ex.Message, "提示");
            }
            RefreshPersonList();
        }
    }
}
