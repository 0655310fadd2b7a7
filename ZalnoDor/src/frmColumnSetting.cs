using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 欄位設定: lists the columns of a grid (those in hideColumns are left out) in their display
    /// order, to show or hide and to move up or down. 確定 hands the choice to the callback as a
    /// table of Name, DisplayIndex and Visible, the form Function.ColumnSettingCallBack applies.
    /// </summary>
    public partial class frmColumnSetting : Form
    {
        private DataGridView dgvSource;
        private ColumnSettingDelegate ColumnSettingCallBack;

        public frmColumnSetting(DataGridView dgv, ColumnSettingDelegate columnSettingCallBack, ArrayList hideColumns)
        {
            InitializeComponent();
            dgvSource = dgv;
            ColumnSettingCallBack = columnSettingCallBack;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (hideColumns == null || !hideColumns.Contains(column.Name))
                    columns.Add(column);
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewColumn column in columns)
            {
                dgvColumns.Rows.Add(column.Visible, column.HeaderText, column.Name);
            }
        }

        private void MoveRow(int step)
        {
            if (dgvColumns.CurrentRow == null)
                return;
            int index = dgvColumns.CurrentRow.Index;
            // The first row cannot move up and the last one cannot move down.
            if (index + step < 0 || index + step >= dgvColumns.Rows.Count)
                return;
            DataGridViewRow row = dgvColumns.Rows[index];
            dgvColumns.Rows.RemoveAt(index);
            dgvColumns.Rows.Insert(index + step, row);
            dgvColumns.CurrentCell = dgvColumns[colHeader.Index, index + step];
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvColumns.EndEdit();
            DataTable dtSetting = new DataTable("ColumnSetting");
            dtSetting.Columns.Add("Name", typeof(string));
            dtSetting.Columns.Add("DisplayIndex", typeof(int));
            dtSetting.Columns.Add("Visible", typeof(bool));

            // The listed columns take the display places they held among themselves, in the new
            // order, so columns left out of the list keep their places.
            List<int> places = new List<int>();
            bool anyVisible = false;
            foreach (DataGridViewRow row in dgvColumns.Rows)
            {
                places.Add(dgvSource.Columns[row.Cells[colName.Index].Value.ToString()].DisplayIndex);
                anyVisible |= Convert.ToBoolean(row.Cells[colVisible.Index].Value);
            }
            if (!anyVisible)
            {
                MessageBox.Show(Variables.UI_Language == "en-US" ? "Show at least one column." : "請至少顯示一個欄位!");
                return;
            }
            places.Sort();
            for (int i = 0; i < dgvColumns.Rows.Count; i++)
            {
                DataGridViewRow row = dgvColumns.Rows[i];
                dtSetting.Rows.Add(row.Cells[colName.Index].Value.ToString(), places[i], Convert.ToBoolean(row.Cells[colVisible.Index].Value));
            }

            if (ColumnSettingCallBack != null)
                ColumnSettingCallBack(dtSetting);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
