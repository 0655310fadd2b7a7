/*
 * Manages the extra trading accounts tied to the main user: it fills a grid from the server's
 * account list, restores saved passwords from a hex-encoded file or, failing that, from an older
 * file read through PublicVar.rsa, and lets the user add or delete accounts. Adding an account
 * records it in Accounts_ and starts a direct login; the server's reply comes back through
 * tct_onTradeComReceiveMessage, which either renames the row and marks it connected or removes it.
 * Accounts_ and the grid are changed together by each handler. On closing, a non-empty Accounts_
 * is written back to the hex file; an empty one deletes both settings files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Cryptography;
 

namespace ZalnoDor
{
    public partial class frmAccountCombine : Form
    {
        /// <summary>
        /// Maps each account's read ID to its password, which stays empty until a saved record
        /// supplies one. Keys must equal column 3 of the grid, because deletion removes entries by
        /// that cell.
        /// </summary>
        Dictionary<string, string> Accounts_ = new Dictionary<string, string>();
        Dictionary<string, int> idmap = new Dictionary<string, int>();

        public frmAccountCombine()
        {
            InitializeComponent();
            // Both handlers are attached before the grid is filled; only the message handler is
            // detached again in FormClosing.
            PublicVar.tct.onTradeComReceiveMessage += new TradeComTrade.TradeComReceiveMessageHandle(tct_onTradeComReceiveMessage);
            PublicVar.tct.onTradeLogined += new TradeComTrade.TradeLoginedHandle(tct_onTradeLogined);
            #region 讀取帳號清單與舊有的帳號資料
            try
            {
                Dictionary<string, Package.P001503> groupAccounts = PublicVar.tct.tfcom.GetAccountList();
                Accounts_.Clear();
                foreach (KeyValuePair<string, Package.P001503> groupAccount in groupAccounts)
                {
                    // The list key goes through GetReadID, the same conversion the reply handler
                    // applies to EncryID, so both places produce matching IDs.
                    string readID = PublicVar.tct.tfcom.GetReadID("CA_SERIAL_PLACEHOLDER", groupAccount.Key);
                    // The main user and repeated IDs are left out, so each ID gets one row.
                    if (!Accounts_.ContainsKey(readID) && readID != PublicVar.MainUser)
                    {
                        Accounts_.Add(readID, "");
                        dgvAccountSetting.Rows.Add(new object[] { "刪除", groupAccount.Value.Name, "連線成功", readID });
                    }
                }
                // The hex file written by SaveAccountSetting takes priority; the text file is read
                // only when the hex file is absent.
                if (File.Exists(Application.StartupPath + "\\EVTAVIKSetting.evtavik"))
                {
                    string HexString = File.ReadAllText(Application.StartupPath + "\\EVTAVIKSetting.evtavik");
                    // SaveAccountSetting ends the line with "\r\n", which must be removed before
                    // splitting, or the last piece would not parse as a byte.
                    HexString = HexString.Replace("\r\n", "");
                    // BitConverter.ToString wrote bytes as pairs joined by '-', so "41-23" splits
                    // into {"41","23"} and parses base 16 back to {0x41, 0x23}.
                    string[] hexBytes = HexString.Split('-');
                    byte[] Origbyte = new byte[hexBytes.Length];
                    for (int i = 0; i < hexBytes.Length; i++)
                    {
                        Origbyte[i] = Convert.ToByte(hexBytes[i], 16);
                    }
                    string tmp = Encoding.Default.GetString(Origbyte);
                    // A record reads "MainUser#|id,,pwd|id,,pwd"; IndexOf('#') + 2 skips both the
                    // '#' and the '|' that always follows it. For "U#|a,,p" the index is 1, so
                    // Substring(3) gives "a,,p", which splits into {"a","","p"}, and index 2 is
                    // the password.
                    string[] accountdatas = tmp.Substring(tmp.IndexOf('#') + 2).Split('|');
                    foreach (string accountdata in accountdatas)
                    {
                        string[] tmpdata = accountdata.Split(',');
                        // Saved entries whose ID the server no longer lists are ignored.
                        if (Accounts_.ContainsKey(tmpdata[0]))
                        {
                            Accounts_[tmpdata[0]] = tmpdata[2];
                        }
                    }
                }
                else
                {
                    if (File.Exists(Application.StartupPath + "\\dKey.xml") && File.Exists(Application.StartupPath + "\\SaveAccountSetting.txt"))
                    {
                        // ReadKey loads keys from the startup folder, and it must run before
                        // DecryptString.
                        PublicVar.rsa.ReadKey(Application.StartupPath);

                        using (FileStream XmlFileW = new FileStream(Application.StartupPath + "\\SaveAccountSetting.txt", FileMode.Open, FileAccess.Read))
                        using (StreamReader reader = new StreamReader(XmlFileW))
                        {
                            string Records = PublicVar.rsa.DecryptString(reader.ReadToEnd());
                            // The decrypted text has the same record layout as the hex file and is
                            // parsed the same way.
                            string[] accountdatas = Records.Substring(Records.IndexOf('#') + 2).Split('|');
                            foreach (string accountdata in accountdatas)
                            {
                                string[] tmpdata = accountdata.Split(',');
                                if (Accounts_.ContainsKey(tmpdata[0]))
                                {
                                    Accounts_[tmpdata[0]] = tmpdata[2];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the accounts already added in place, with empty or
                // partly restored passwords.
                PublicVar.FillDebugLog("[Exception] frmAccountCombine.Init : " + ex.Message + ex.StackTrace);
            }
            #endregion

        }

        #region frmAccountCombine 登入回應
        void tct_onTradeLogined(bool LoginSuccess)
        {
        }

        /// <summary>
        /// The work is wrapped in a delegate and run through Invoke, so the grid and Accounts_ are
        /// changed only on the form's thread.
        /// </summary>
        void tct_onTradeComReceiveMessage(Package.PackageBase package)
        {
            MethodInvoker tradeLogin = null;
            try
            {
                if (tradeLogin == null)
                {
                    tradeLogin = new MethodInvoker(delegate()
                    {
                        lock (Accounts_)
                        {
                            // Only packages with DT 1503 are handled; every other package is
                            // ignored.
                            if (package.DT != 1503)
                            {
                                return;
                            }
                            Package.P001503 accdata = (Package.P001503)package;
                            accdata.ID = PublicVar.tct.tfcom.GetReadID("CA_SERIAL_PLACEHOLDER", accdata.EncryID);
                             
                            if (accdata != null && accdata.Code == 0)
                            {
                                for (int i = 0; i < dgvAccountSetting.RowCount; i++)
                                {
                                    // Rows added by BtnAddAccount hold the typed account in column
                                    // 1, so the reply finds its row by ID; on success that cell
                                    // becomes the account name, and later replies no longer match
                                    // the row.
                                    if (((string)dgvAccountSetting.Rows[i].Cells[1].Value == PublicVar.tct.tfcom.GetReadID("CA_SERIAL_PLACEHOLDER", accdata.EncryID)))
                                    {
                                        dgvAccountSetting.Rows[i].Cells[1].Value = accdata.Name;
                                        dgvAccountSetting.Rows[i].Cells[2].Value = "連線成功";
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                // A nonzero Code counts as failed login or wrong password: the row
                                // and its dictionary entry are dropped, so the account is not
                                // saved on close.
                                for (int i = 0; i < dgvAccountSetting.RowCount; i++)
                                {
                                    if (((string)dgvAccountSetting.Rows[i].Cells[1].Value == PublicVar.tct.tfcom.GetReadID("CA_SERIAL_PLACEHOLDER", accdata.EncryID)))
                                    {
                                        PublicVar.FillMsgLog("多帳號設定連線失敗/密碼錯誤 : ");
                                        Accounts_.Remove((string)dgvAccountSetting.Rows[i].Cells[3].Value);
                                        //更新下方UI資訊
                                        dgvAccountSetting.Rows.RemoveAt(i);
                                        dgvAccountSetting.Invalidate();
                                        return;
                                    }
                                }
                            }
                        }
                    });
                }
                // Invoke waits until the delegate has run on the UI thread.
                Invoke(tradeLogin);
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(Name, "tct_onTradeComReceiveMessage", ex);
            }
        }
        #endregion

        #region frmAccountCombine 新增帳號
        private void BtnAddAccount_Click(object sender, EventArgs e)
        {            
            // Both fields must be non-empty; an account already in the grid or the dictionary only
            // clears the inputs.
            if (string.IsNullOrEmpty(txtAccount.Text)) return;
            if (string.IsNullOrEmpty(txtPwd.Text)) return;
            for (int i = 0; i < dgvAccountSetting.RowCount; i++)
            {
                if ((string)dgvAccountSetting.Rows[i].Cells[1].Value == txtAccount.Text.Trim())
                {
                    //重複加入此資料自動略過
                    txtAccount.Text = "";
                    txtPwd.Text = "";
                    return;
                }
            }
            if (Accounts_.ContainsKey(txtAccount.Text))
            {
                txtAccount.Text = "";
                txtPwd.Text = "";
                return;
            }
            // Columns 1 and 3 both get the typed text: the reply handler matches and later renames
            // column 1, while column 3 stays as the dictionary key used for deletion.
            dgvAccountSetting.Rows.Add(new object[] { "刪除", txtAccount.Text, "連線中", txtAccount.Text });
            Accounts_.Add(txtAccount.Text, txtPwd.Text);
            // The login string has three comma-separated fields with an empty middle one, the same
            // shape each saved record uses.
            string accpwd = txtAccount.Text + ",," + txtPwd.Text; 
            // No result comes back here; it arrives later as a message handled by
            // tct_onTradeComReceiveMessage.
            PublicVar.tct.tfcom.LoginDirect(Properties.Settings.Default.TradeServerHostName, (ushort)Properties.Settings.Default.TradePort, accpwd); 
            txtAccount.Text = "";
            txtPwd.Text = "";
        }
        #endregion

        #region frmAccountCombine 刪除帳號操作
        /// <summary>
        /// Only column 0, the delete button column, acts, and rows with an empty key cell are
        /// ignored. The dictionary entry is removed first, while the row's key cell can still be
        /// read.
        /// </summary>
        private void dgvAccountSetting_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
            {
                return;
            }
            if (String.IsNullOrEmpty((string)dgvAccountSetting.Rows[e.RowIndex].Cells[3].Value))
            {
                return;
            }
            Accounts_.Remove((string)dgvAccountSetting.Rows[e.RowIndex].Cells[3].Value);
            dgvAccountSetting.Rows.RemoveAt(e.RowIndex);         
        }
        #endregion
 
        #region frmAccountCombine 更新檔案
        private void ChangeRecord()
        {
            try
            {
                // Removing the text file leaves the hex file as the only record;
                // SaveAccountSetting then overwrites the hex file when accounts exist.
                if (File.Exists(Application.StartupPath + "\\SaveAccountSetting.txt"))
                {
                    File.Delete(Application.StartupPath + "\\SaveAccountSetting.txt");
                }
                if (Accounts_.Count > 0)
                {
                    SaveAccountSetting();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmAccountCombine.ChangeRecord : " + ex.Message + ex.StackTrace);
            }            
        }
        #endregion

        #region frmAccountCombine 識別關閉視窗
        private void frmAccountCombine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PublicVar.tct.onTradeComReceiveMessage -= new TradeComTrade.TradeComReceiveMessageHandle(tct_onTradeComReceiveMessage);
                // With accounts left the record is rewritten; with none, both files are deleted,
                // so the next load restores no passwords.
                if (Accounts_.Count > 0)
                {
                    ChangeRecord();
                }
                else
                {
                    if (File.Exists(Application.StartupPath + "\\SaveAccountSetting.txt"))
                    {
                        File.Delete(Application.StartupPath + "\\SaveAccountSetting.txt");
                    }
                    if (File.Exists(Application.StartupPath + "\\EVTAVIKSetting.evtavik"))
                    {
                        File.Delete(Application.StartupPath + "\\EVTAVIKSetting.evtavik");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmAccountCombine.FormClosing : " + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region frmAccountCombine 存取檔案
        private void SaveAccountSetting()
        {
            try
            {
                // recordfile is never empty, so '|' is added before every entry, the first
                // included, giving "U#|a,,p|b,,q", the layout the constructor's IndexOf('#') + 2
                // expects.
                string recordfile = PublicVar.MainUser + "#";
                foreach (KeyValuePair<String, String> user in Accounts_)
                {
                    if (recordfile.Length > 0)
                    {
                        recordfile += "|";
                    }
                    recordfile += user.Key + ",," + user.Value;
                }
                using (StreamWriter writer = new StreamWriter(Application.StartupPath + "\\EVTAVIKSetting.evtavik", false))
                {
                    // The constructor decodes with the same Encoding.Default, so the bytes turn
                    // back into the same text.
                    var utf8Bytes = System.Text.Encoding.Default.GetBytes(recordfile);
                    // Writes each byte as two hex digits, with '-' between bytes.
                    var output = BitConverter.ToString(utf8Bytes);
                    // The readers drop "\r\n" before parsing the hex, so the line ends with it on every platform.
                    writer.NewLine = "\r\n";
                    writer.WriteLine(output);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("[Exception] frmAccountCombine.SaveAccountSetting : " + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        private void frmAccountCombine_Load(object sender, EventArgs e)
        {

        }

    }
}
