/*
 * Lets the user add, overwrite, delete and mark as default the saved layouts held in the first
 * table of PublicVar.dsTemplate, which a read-only grid shows. Each button checks the name in the
 * text box and changes the table. It then calls the callback given to the constructor with a mode
 * number and that name, and rewrites Template.xml from the whole data set. Problems the user can
 * fix are shown in labErr, while exceptions go only to the debug log. Load must run before
 * Templates is read, because it creates the table when none exists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalnoDor
{
    /// <summary>
    /// 自設版面: the templates of Export\Template.xml (PublicVar.dsTemplate). frmMain's callback saves
    /// the open windows into Export\&lt;name&gt; (mode 1 new, 2 overwrite), deletes that file (mode 3) or
    /// refreshes the 版面1–5 menu (mode 4).
    /// </summary>
    public partial class frmTemplateSetup : Form
    {
        /// <summary>
        /// Must not be null, since every button handler calls it directly after changing the table.
        /// </summary>
        private TemplateSetupDelegate TemplateSetupCallBack;

        // Only 版面1–5 exist in the menu.
        private const int MaxTemplateCount = 5;

        // Characters a file name under Export cannot hold.
        private static readonly char[] InvalidNameChars = "\\/:*?\"<>|".ToCharArray();

        public frmTemplateSetup(TemplateSetupDelegate templateSetupCallBack)
        {
            InitializeComponent();
            TemplateSetupCallBack = templateSetupCallBack;
        }

        private DataTable Templates
        {
            // Throws while the data set has no table, so it is read only after Load has made sure
            // one exists.
            get { return PublicVar.dsTemplate.Tables[0]; }
        }

        private void frmTemplateSetup_Load(object sender, EventArgs e)
        {
            // An empty data set gets the table returned by ixsaFen.Function.TemplateSetup(), so
            // the grid and Find have a table to work on.
            if (PublicVar.dsTemplate.Tables.Count == 0)
            {
                PublicVar.dsTemplate.Tables.Add(ixsaFen.Function.TemplateSetup());
            }
            // Keeps the grid to the two designer columns, which bind by DataPropertyName.
            dgvTemplate.AutoGenerateColumns = false;
            dgvTemplate.DataSource = Templates;
        }

        private void dgvTemplate_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvTemplate.CurrentRow != null)
            {
                // Delete and set-default act on the selected row through this text, unless the
                // user edits it afterwards.
                txtTemplateName.Text = Convert.ToString(dgvTemplate.CurrentRow.Cells[colTemplateName.Index].Value);
            }
        }

        /// <summary>
        /// The template named in the text box (selecting a row puts its name there), or null with
        /// the reason shown.
        /// </summary>
        private DataRow GetTemplate()
        {
            // Rows.Find needs a primary key on the table, and it looks up the trimmed text, so " A
            // " finds row "A".
            DataRow dr = Templates.Rows.Find(txtTemplateName.Text.Trim());
            if (dr == null)
            {
                labErr.Text = "請選擇版面";
            }
            return dr;
        }

        private void SaveTemplateList()
        {
            // Writes every table of the data set and replaces the file each time.
            PublicVar.dsTemplate.WriteXml(PublicVar.pathExport + "\\Template.xml");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            labErr.Text = "";
            string templateName = txtTemplateName.Text.Trim();
            if (templateName == "")
            {
                labErr.Text = "請輸入版面名稱";
                txtTemplateName.Focus();
                return;
            }
            if (templateName.IndexOfAny(InvalidNameChars) >= 0)
            {
                labErr.Text = "版面名稱不可含有 \\ / : * ? \" < > |";
                txtTemplateName.Focus();
                return;
            }
            try
            {
                DataRow dr = Templates.Rows.Find(templateName);
                // 2 means the name already exists: the row is kept as it is and only the callback
                // overwrites.
                int mode = 2;
                if (dr == null)
                {
                    // With 5 rows a sixth new name is refused, but saving over any existing name
                    // still works.
                    if (Templates.Rows.Count >= MaxTemplateCount)
                    {
                        labErr.Text = "最多只能儲存" + MaxTemplateCount + "個版面";
                        return;
                    }
                    mode = 1;
                    dr = Templates.NewRow();
                    dr["TemplateName"] = templateName;
                    dr["IsDefault"] = "";
                    Templates.Rows.Add(dr);
                }
                TemplateSetupCallBack(mode, templateName);
                SaveTemplateList();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnSave_Click:" + ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            labErr.Text = "";
            DataRow dr = GetTemplate();
            if (dr == null)
            {
                return;
            }
            try
            {
                string templateName = dr["TemplateName"].ToString();
                // The name is read first because the row is removed before the callback gets mode
                // 3.
                Templates.Rows.Remove(dr);
                TemplateSetupCallBack(3, templateName);
                SaveTemplateList();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnDelete_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Marks the template '＊' (the one loaded at start) and clears the mark on the others; on
        /// the template already marked it clears the mark.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            labErr.Text = "";
            DataRow dr = GetTemplate();
            if (dr == null)
            {
                return;
            }
            try
            {
                // Read before the loop, which also clears this row. For example, if A is marked,
                // clicking A leaves no row marked, while clicking B clears A and marks B.
                bool isDefault = dr["IsDefault"].ToString() == "＊";
                foreach (DataRow row in Templates.Rows)
                {
                    row["IsDefault"] = "";
                }
                if (!isDefault)
                {
                    dr["IsDefault"] = "＊";
                }
                // Mode 4 is sent even when the click only cleared the mark.
                TemplateSetupCallBack(4, dr["TemplateName"].ToString());
                SaveTemplateList();
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnDefault_Click:" + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
