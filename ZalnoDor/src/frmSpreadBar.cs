/*
 * Lets the user set up two single-key order shortcuts for one symbol, one per panel, each tied to
 * a set of tick offsets from +10 to -10. In each panel the user picks buy or sell, drags over grid
 * rows to choose offsets, types one character and picks a quantity, then saves, which writes a
 * Kind "B8" row into the shared ShortKey table with FormNo in its Price column. The radio handlers
 * keep the two panels on opposite sides, so at any time the shared Buy flags belong to one panel
 * and the Sell flags to the other. A side's switch can start only after a save has set its Checked
 * flag, and clearing removes the saved rows and resets both of that side's flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor
{
    public partial class frmSpreadBar : Form
    {
        /// <summary>
        /// Row under the pointer at MouseDown in the first grid, kept until MouseUp closes the
        /// range; SelectedRow sets it back to -1.
        /// </summary>
        private int MouseDownRow1;
        private int MouseDownRow2;
        /// <summary>
        /// Key typed for the buy side, kept upper-case by the TextChanged handlers and emptied when
        /// a typed key is rejected; SetSymbol looks rows up by it.
        /// </summary>
        public string BuyHotKey = "";
        public string SellHotKey = "";
        /// <summary>
        /// Number of this bar; saves store it in the ShortKey Price column, and checks, symbol
        /// changes and removals compare against it to tell this bar's rows from other bars'.
        /// </summary>
        private int FormNo = 0;
        public string Symbol = "";
        /// <summary>
        /// BuyValid is true while the buy side is running (its switch shows 停止); BuyChecked is true
        /// once a buy key has been saved. The Sell pair works the same way. Only btnSave sets a
        /// Checked flag to true.
        /// </summary>
        public bool BuyValid = false;
        public bool BuyChecked = false;
        public bool SellValid = false;
        public bool SellChecked = false;


        /// <summary>
        /// formNo and symbol are only stored here; the grids are filled in Load.
        /// </summary>
        public frmSpreadBar(int formNo, string symbol)
        {
            InitializeComponent();
            FormNo = formNo;
            Symbol = symbol;
        }

        private void frmSpreadBar_Load(object sender, EventArgs e)
        {
            try
            {
                // InitGrid adds the "Tick" column and the 21 rows that the radio, mouse and save
                // handlers all index.
                InitGrid(ref dataGridView1);
                InitGrid(ref dataGridView2);
                dataGridView1.DefaultCellStyle.BackColor = Color.LightBlue;
                dataGridView2.DefaultCellStyle.BackColor = Color.LightPink;
                // Index 0 is the item "1", so each panel's quantity starts at 1.
                cbQty1.SelectedIndex = 0;
                cbQty2.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".frmSpreadBar_Load:" + ex.Message);
            }

        }

        /// <summary>
        /// Fills a grid with 21 rows labelled +10 down to -10, centre row 10 being 0. Row i above
        /// the centre shows "+" and 10 - i (row 0 is +10, row 9 is +1); row i below shows "-" and i
        /// - 10 (row 11 is -1, row 20 is -10). CheckTick relies on this layout by index.
        /// </summary>
        private void InitGrid(ref DataGridView dgv)
        {
            try
            {
                dgv.Columns.Add("Tick", "Tick");

                dgv.RowCount = 21;
                // The integer division happens before the conversion, so Math.Round has nothing to
                // round: a grid 263 high gives 263 / 21 = 12.
                dgv.RowTemplate.Height = Convert.ToInt32(Math.Round(Convert.ToDouble(dgv.Height / dgv.Rows.Count), 0));
                // Spans the column over the form width less 5 pixels; the designer width of 111
                // gives 106.
                dgv.Columns["Tick"].Width = this.Width - 5;
                dgv.Columns["Tick"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (i <= 10)
                    {
                        dgv["Tick", i].Value = (i == 10 ? "0" : "+" + (10 - i).ToString());
                    }
                    else
                    {
                        dgv["Tick", i].Value = ("-" + (i - 10).ToString());
                    }
                    // Offsets above the centre are red, those below are green and the centre is
                    // black.
                    dgv["Tick", i].Style.ForeColor = (i == 10 ? Color.Black : (i > 10 ? Color.Green : Color.Red));
                    dgv["Tick", i].Selected = false;
                }
                dgv.Font = PublicVar.ps.TradeBoxfont;
                // The rows are lower than the font's line. Mono draws no cell text that does not fit, so the text
                // box reaches over the row's edges (Windows takes a negative padding as 0 and clips the text).
                dgv.DefaultCellStyle.Padding = new Padding(0, -10, 0, -10);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".InitGrid:" + ex.Message);
            }
        }

        /// <summary>
        /// Choosing buy in the first panel pinks its grid and forces the second panel to sell; that
        /// handler then sets this radio again, which raises no further event because it is already
        /// checked. Unchecking also raises this event, and then nothing happens.
        /// </summary>
        private void rb_Buy1_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Buy1.Checked)
            {
                dataGridView1.BackColor = Color.LightPink;
                dataGridView1.DefaultCellStyle.BackColor = Color.LightPink;
                rb_Sell2.Checked = true;
                // Selected cells are skipped and keep their earlier Style colour, so a range
                // picked before switching side is not painted over.
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (!dataGridView1["Tick", i].Selected)
                    {
                        dataGridView1["Tick", i].Style.BackColor = Color.LightPink;
                    }
                }
                // The panel background shows the side colour only while the switch is running; a
                // stopped panel stays gray.
                if (btnSwitch1.Text == "停止")
                {
                    splitContainer1.Panel1.BackColor = Color.LightPink;
                }
            }
        }

        /// <summary>
        /// Mirror of the buy handler: sky blue for sell, and the second panel is forced to buy.
        /// </summary>
        private void rb_Sell1_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Sell1.Checked)
            {
                dataGridView1.BackColor = Color.LightSkyBlue;
                dataGridView1.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                rb_Buy2.Checked = true;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (!dataGridView1["Tick", i].Selected)
                    {
                        dataGridView1["Tick", i].Style.BackColor = Color.LightSkyBlue;
                    }
                }
                if (btnSwitch1.Text == "停止")
                {
                    splitContainer1.Panel1.BackColor = Color.LightSkyBlue;
                }
            }
        }

        /// <summary>
        /// Same cross-link from the second panel: buy here forces sell in the first panel.
        /// </summary>
        private void rb_Buy2_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Buy2.Checked)
            {
                dataGridView2.BackColor = Color.LightPink;
                dataGridView2.DefaultCellStyle.BackColor = Color.LightPink;
                rb_Sell1.Checked = true;
                for (int i = 0; i < dataGridView2.RowCount; i++)
                {
                    if (!dataGridView2["Tick", i].Selected)
                    {
                        dataGridView2["Tick", i].Style.BackColor = Color.LightPink;
                    }
                }
                if (btnSwitch2.Text == "停止")
                {
                    splitContainer1.Panel2.BackColor = Color.LightPink;
                }
            }
        }

        /// <summary>
        /// Sell in the second panel forces buy in the first.
        /// </summary>
        private void rb_Sell2_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_Sell2.Checked)
            {
                dataGridView2.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                dataGridView2.BackColor = Color.LightSkyBlue;
                rb_Buy1.Checked = true;
                for (int i = 0; i < dataGridView2.RowCount; i++)
                {
                    if (!dataGridView2["Tick", i].Selected)
                    {
                        dataGridView2["Tick", i].Style.BackColor = Color.LightSkyBlue;
                    }
                }
                if (btnSwitch2.Text == "停止")
                {
                    splitContainer1.Panel2.BackColor = Color.LightSkyBlue;
                }
            }
        }

        /// <summary>
        /// Places the form so its right edge sits at left: with left 500 and a width of 111 the
        /// form's Left becomes 389.
        /// </summary>
        public void SetLocation( int top, int left, int height)
        {
            this.Top = top;
            this.Left = left - this.Width;
            this.Height = height;
        }

        /// <summary>
        /// Moves this bar's saved keys to the new symbol by rewriting ComID on the rows found under
        /// BuyHotKey and SellHotKey. A found row is changed only if its Price holds this FormNo, so
        /// a row whose Price is another number is left alone. AcceptChanges then marks the edited
        /// row as unchanged in the DataTable.
        /// </summary>
        public void SetSymbol(string symbol)
        {
            Symbol = symbol;
            try
            {
                DataTable dtShortKey = PublicVar.dsShortKey.Tables["ShortKey"];
                DataRow dr = dtShortKey.Rows.Find(BuyHotKey);
                
                if (dr != null)
                {
                    if (dr["Price"].ToString() == FormNo.ToString())
                    {
                        dr["ComID"] = Symbol;
                        dr.AcceptChanges();
                    }
                }
                dr = dtShortKey.Rows.Find(SellHotKey);
                if (dr != null)
                {
                    if (dr["Price"].ToString() == FormNo.ToString())
                    {
                        dr["ComID"] = Symbol;
                        dr.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".SetSymbol:" + ex.Message);
            }
            
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 when the press lands outside any row.
            MouseDownRow1 = this.dataGridView1.HitTest(e.X, e.Y).RowIndex;
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedRow(ref dataGridView1, ref MouseDownRow1, this.dataGridView1.HitTest(e.X, e.Y).RowIndex);
        }

        /// <summary>
        /// Selects every row between the press and release rows, inclusive, whichever way the drag
        /// went: down on 7 and up on 3 selects rows 3 to 7. Rows already selected stay selected, so
        /// several drags add up to one set. When either end is -1 the indexer throws, the error is
        /// logged and mouseDownRow is left as it was.
        /// </summary>
        private void SelectedRow(ref DataGridView dgv, ref int mouseDownRow, int mouseUpRow)
        {
            try
            {
                int startRow = (mouseDownRow < mouseUpRow ? mouseDownRow : mouseUpRow);
                int endRow = (mouseDownRow < mouseUpRow ? mouseUpRow : mouseDownRow);

                for (int i = startRow; i <= endRow; i++)
                {
                    dgv.Rows[i].Selected = true;
                }
                // -1 marks that no press is pending.
                mouseDownRow = -1;
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".dataGridView1_MouseUp:" +ex.Message);
            }
        }


        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownRow2 = this.dataGridView2.HitTest(e.X, e.Y).RowIndex;
        }

        private void dataGridView2_MouseUp(object sender, MouseEventArgs e)
        {
            SelectedRow(ref dataGridView2, ref MouseDownRow2, this.dataGridView2.HitTest(e.X, e.Y).RowIndex);
        }

        /// <summary>
        /// Resets one panel: deselects its rows, empties its key box, shows the switch as stopped
        /// and removes this bar's saved rows for the panel's side. Emptying the key box raises that
        /// box's TextChanged handler.
        /// </summary>
        private void btnClear(ref DataGridView dgv, ref TextBox tb,ref Button btn, RadioButton rb)
        {
            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Selected = false;
                }
                tb.Text = "";
                btn.Text = "啟動";
                // rb is the Buy radio of the panel, so the flag reset follows that panel's side.
                // The key is gone, so the side's Checked flag goes too, and its switch cannot
                // start again until a key is saved.
                if (rb.Checked)
                {
                    BuyValid = false;
                    BuyChecked = false;
                }
                else
                {
                    SellValid = false;
                    SellChecked = false;
                }


                // Side of the rows to remove, read from the same radio as the flag reset above.
                string bs = (rb.Checked ? "B" : "S");

                // Select() hands back an array of rows, so removing rows from the table inside the
                // loop does not disturb the walk.
                foreach (DataRow dr in PublicVar.dsShortKey.Tables["ShortKey"].Select())
                {
                    // Only this bar's rows of the side: Kind B8 with its FormNo in Price.
                    if (dr["Kind"].ToString() == "B8" && dr["BS"].ToString() == bs && dr["Price"].ToString() == FormNo.ToString())
                    {
                        PublicVar.dsShortKey.Tables["ShortKey"].Rows.Remove(dr);
                    }
                } 
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnClear:" + ex.Message);
            }
        }

        /// <summary>
        /// Panel one passes its buy radio; the helper reads the side from it.
        /// </summary>
        private void btnClear1_Click(object sender, EventArgs e)
        {
            btnClear( ref dataGridView1, ref TB1,ref btnSwitch1, rb_Buy1);
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
            btnClear(ref dataGridView2, ref TB2, ref btnSwitch2, rb_Buy2);
        }

        /// <summary>
        /// Toggles panel one between running and stopped for its current side. It stops when the
        /// side is already running or has no saved key (Checked false), and starts only when a
        /// saved key exists and the side is stopped, painting the panel pink for buy or sky blue
        /// for sell. Other handlers call it with null arguments to force a stop after clearing
        /// Checked.
        /// </summary>
        private void btnSwitch1_Click(object sender, EventArgs e)
        {
            if (rb_Buy1.Checked)
            {
                if (BuyValid || !BuyChecked)
                {
                    splitContainer1.Panel1.BackColor = Color.LightGray;
                    btnSwitch1.Text = "啟動";
                    BuyValid = false;
                }
                else
                {
                    splitContainer1.Panel1.BackColor = Color.LightPink;
                    btnSwitch1.Text = "停止";
                    BuyValid = true;
                }
            }
            else
            {
                if( SellValid || !SellChecked )
                {
                    splitContainer1.Panel1.BackColor = Color.LightGray;
                    btnSwitch1.Text = "啟動";
                    SellValid = false;
                }
                else
                {
                    splitContainer1.Panel1.BackColor = Color.LightSkyBlue;
                    btnSwitch1.Text = "停止";
                    SellValid = true;
                }
            }
        }

        /// <summary>
        /// Same toggle for panel two, with its own panel colour and switch text but the same shared
        /// flags.
        /// </summary>
        private void btnSwitch2_Click(object sender, EventArgs e)
        {
            if (rb_Buy2.Checked)
            {
                if (BuyValid || !BuyChecked)
                {
                    splitContainer1.Panel2.BackColor = Color.LightGray;
                    btnSwitch2.Text = "啟動";
                    BuyValid = false;
                }
                else
                {
                    splitContainer1.Panel2.BackColor = Color.LightPink;
                    btnSwitch2.Text = "停止";
                    BuyValid = true;
                }
            }
            else
            {
                if (SellValid || !SellChecked)
                {
                    splitContainer1.Panel2.BackColor = Color.LightGray;
                    btnSwitch2.Text = "啟動";
                    SellValid = false;
                }
                else
                {
                    splitContainer1.Panel2.BackColor = Color.LightSkyBlue;
                    btnSwitch2.Text = "停止";
                    SellValid = true;
                }
            }
        }

        /// <summary>
        /// Upper-cases the typed character and checks it. A rejected key empties the box and drops
        /// the side's key and Checked flag, then calls the switch, which with Checked now false
        /// always stops the side. An accepted key becomes the side's hot key but leaves Checked as
        /// it is; only a save sets it.
        /// </summary>
        private void TB1_TextChanged(object sender, EventArgs e)
        {
            string key = TB1.Text.ToUpper();
            string bs = (rb_Buy1.Checked ? "B" : "S");
            if (!IsValidHotKey(bs, key))
            {
                TB1.Text = "";
                if (bs == "B")
                {
                    BuyHotKey = "";
                    BuyChecked = false;
                }
                else
                {
                    SellHotKey = "";
                    SellChecked = false;
                }
                btnSwitch1_Click(null, null);
                return;
            }
            else
            {
                // Writing the upper-case text back raises TextChanged once more; that second pass
                // finds the text already upper-case and writes the same value, which raises
                // nothing.
                TB1.Text = key;
            }
            if (bs == "B")
            {
                BuyHotKey = TB1.Text;
            }
            else
            {
                SellHotKey = TB1.Text;
            }
        }

        /// <summary>
        /// Same as TB1_TextChanged for panel two, stopping the side through its own switch.
        /// </summary>
        private void TB2_TextChanged(object sender, EventArgs e)
        {
            string key = TB2.Text.ToUpper();
            string bs = (rb_Buy2.Checked ? "B" : "S");
            if (!IsValidHotKey(bs, key))
            {
                TB2.Text = "";
                if (bs == "B")
                {
                    BuyHotKey = "";
                    BuyChecked = false;
                }
                else
                {
                    SellHotKey = "";
                    SellChecked = false;
                }
                btnSwitch2_Click(null, null);
                return;
            }
            else
            {
                TB2.Text = key;
            }
            if (bs == "B")
            {
                BuyHotKey = TB2.Text;
            }
            else
            {
                SellHotKey = TB2.Text;
            }
        }

        /// <summary>
        /// Rejects digits, "." and "+", then looks the key up in the ShortKey table by its primary
        /// key. An unused key passes. A used key passes only when its row is Kind "B8" with this
        /// FormNo in Price, that is, saved by this bar on either side; Kind "8", B8 rows of other
        /// bars and any other Kind fail with a message naming the clash. Example: "A" saved by bar
        /// 2 and typed in bar 3 fails, showing the ComID of bar 2's row.
        /// </summary>
        private bool IsValidHotKey(string bs, string key)
        {
            try
            {
                int i;
                // int.TryParse catches a single digit; MaxLength 1 on the boxes keeps the key to
                // one character.
                if (int.TryParse(key, out i))
                {
                    MessageBox.Show("快捷鍵不允許使用數字鍵, 小數點及加號");
                    return false;
                }
                if (key == "." || key == "+")
                {
                    MessageBox.Show("快捷鍵不允許使用數字鍵, 小數點及加號");
                    return false;
                }
                DataTable dtShortKey = PublicVar.dsShortKey.Tables["ShortKey"];
                //判斷是否與其他快捷鍵衝突
                DataRow dr;
                dr = dtShortKey.Rows.Find(key);
                if (dr != null)
                {
                    if (dr["Kind"].ToString() == "8")
                    {
                        MessageBox.Show("與系統設定中之舖價快捷鍵重覆,請重新輸入!");
                        return false;
                    }
                    else if (dr["Kind"].ToString() == "B8")
                    {
                        string symbol = (dr["ComID"] == DBNull.Value ? "" : dr["ComID"].ToString());
                        // For B8 rows Price holds the owning bar's FormNo, as btnSave writes it.
                        int markID = Convert.ToInt32(dr["Price"]);
                        if (FormNo != markID)
                        {
                            MessageBox.Show("與商品[" + symbol + "]之快捷鍵重覆,請重新輸入!");
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("與系統設定中之快捷鍵重覆,請重新輸入!");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".IsValidHotKey:" + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Collects the selected rows into tick, a comma-ended list of offsets, and AL, their row
        /// indices in the same order. Sell walks rows top to bottom, buy bottom to top: with rows
        /// 9, 10 and 11 (+1, 0, -1) selected, sell gives "1,0,-1," and AL 9, 10, 11, while buy
        /// gives "-1,0,1," and AL 11, 10, 9. Positive labels drop their "+"; zero and negatives
        /// keep their text. Returns false with a message when no row is selected.
        /// </summary>
        private bool CheckTick(DataGridView dgv , string bs, ref string tick, ref ArrayList AL)
        {
            try
            {
                // AL is replaced rather than added to, so the caller's list holds only this call's
                // rows.
                AL = new ArrayList();

                tick = "";
                if (bs == "S")
                {
                    for (int i = 0; i < dgv.RowCount; i++)
                    {
                        if (dgv[0, i].Selected)
                        {
                            AL.Add(i);
                            if (i == 10)
                            {
                                tick = tick + dgv[0, i].Value.ToString() + ",";
                            }
                            else if (i < 10)
                            {
                                tick = tick + dgv[0, i].Value.ToString().Substring(1) + ",";
                            }
                            else
                            {
                                tick = tick + dgv[0, i].Value.ToString() + ",";
                            }
                        }
                    }
                }
                else
                {
                    for (int i = dgv.RowCount - 1; i >= 0; i--)
                    {
                        if (dgv[0, i].Selected)
                        {
                            AL.Add(i);
                            if (i == 10)
                            {
                                tick = tick + dgv[0, i].Value.ToString() + ",";
                            }
                            else if (i < 10)
                            {
                                tick = tick + dgv[0, i].Value.ToString().Substring(1) + ",";
                            }
                            else
                            {
                                tick = tick + dgv[0, i].Value.ToString() + ",";
                            }
                        }
                    }
                }
                if (tick == "")
                {
                    MessageBox.Show("儲存失敗,請重新選擇檔位!");
                    return false;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".CheckTick:" + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Saves one panel's setup. Selected rows become a tick list and are then shown as saved:
        /// selection cleared, chosen rows yellow, the rest the side colour. If the key passes
        /// IsValidHotKey, the side's Checked flag is set and the ShortKey row for the key is
        /// updated in place or created, so one key maps to one row. Otherwise the side loses
        /// Checked, its switch is forced to stop and focus returns to the key box; index picks
        /// which switch.
        /// </summary>
        private void btnSave(   int index,
                                string bs,
                                ref DataGridView dgv
                                ,ref TextBox TB
                                ,ref ComboBox cbQty)
        {
            try
            {
                string key = TB.Text.ToUpper();
                string bsText = (bs == "B" ? "買" : "賣");
                bool add = false;
                string tick = "";
                ArrayList AL = new ArrayList();

                if (!CheckTick(dgv, bs, ref tick, ref AL))
                {
                    return;
                }
                // Drops the trailing comma: "-1,0,1," becomes "-1,0,1", which goes into Memo.
                tick = tick.Substring(0, tick.Length - 1);

                // Painting happens before the key is checked, so rows turn yellow even when the
                // save then fails.
                for (int i = dgv.RowCount - 1; i >= 0; i--)
                {
                    dgv[0, i].Selected = false;

                    if (AL.Contains(i))
                    {
                        dgv[0, i].Style.BackColor = Color.Yellow;
                    }
                    else
                    {
                        dgv[0, i].Style.BackColor = (bs == "B" ? Color.LightPink : Color.LightSkyBlue);
                    }
                }
                // Items run "1" to "9", so index 0 gives quantity 1 and index 8 gives 9.
                int qty = cbQty.SelectedIndex + 1;

                if (IsValidHotKey(bs, key))
                {
                    if (bs == "B")
                    {
                        BuyChecked = true;
                    }
                    else
                    {
                        SellChecked = true;
                    }
                    DataTable dtShortKey = PublicVar.dsShortKey.Tables["ShortKey"];
                    DataRow dr;
                    // Find on the key returns the row saved for it before; an existing row is
                    // rewritten in place and only a new one needs Rows.Add.
                    dr = dtShortKey.Rows.Find(key);
                    if (dr == null)
                    {
                        dr = dtShortKey.NewRow();
                        add = true;
                    }

                    // Kind "B8" together with FormNo in Price is what IsValidHotKey, SetSymbol and
                    // btnClear use to recognise this bar's rows.
                    dr["Kind"] = "B8";
                    dr["SKey"] = key;
                    dr["BS"] = bs;
                    dr["ComID"] = Symbol; //商品檔次....
                    dr["KindText"] = "舖價下單";
                    dr["Qty"] = qty;
                    dr["Price"] = FormNo; //商品檔次....
                    dr["Condition"] = "";
                    dr["QtyByTradeBox"] = true;
                    dr["Memo"] = "舖價" + bsText + "單,下單檔次:" + tick;
                    if (add)
                    {
                        dtShortKey.Rows.Add(dr);
                    }
                }
                else
                {
                    if (bs == "B")
                    {
                        BuyChecked = false;
                    }
                    else
                    {
                        SellChecked = false;
                    }
                    // Checked was just cleared, so the switch call always lands in its stop
                    // branch.
                    if (index == 1)
                    {
                        btnSwitch1_Click(null, null);
                    }
                    else
                    {
                        btnSwitch2_Click(null, null);
                    }
                    MessageBox.Show("儲存失敗,請重新定義快捷鍵(不允許使用數字鍵,小數點及加號)!");
                    TB.Focus();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnSave:" + ex.Message);
            }
        }


        /// <summary>
        /// Refuses an empty key before saving; the side follows panel one's buy radio.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            try
            {
                string bs = rb_Buy1.Checked ? "B" : "S";
                if (TB1.Text == "")
                {
                    MessageBox.Show("請輸入快捷鍵!");
                    return;
                }
                btnSave(1, bs, ref dataGridView1, ref TB1, ref cbQty1);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnSave1_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Same for panel two, following its own buy radio.
        /// </summary>
        private void btnSave2_Click(object sender, EventArgs e)
        {
            try
            {
                string bs = rb_Buy2.Checked ? "B" : "S";
                if (TB2.Text == "")
                {
                    MessageBox.Show("請輸入快捷鍵!");
                    return;
                }
                btnSave(2, bs, ref dataGridView2, ref TB2, ref cbQty2);
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog(this.Name + ".btnSave2_Click:" + ex.Message);
            }
        }


        /// <summary>
        /// Keeps the 21 rows sharing the grid height after a resize, with the same integer division
        /// as InitGrid: a height of 250 gives 11 per row.
        /// </summary>
        private void dataGridView1_Resize(object sender, EventArgs e)
        {
            int height = Convert.ToInt32(Math.Round(Convert.ToDouble(dataGridView1.Height / dataGridView1.RowCount), 0));
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].Height = height;
            }
        }

        /// <summary>
        /// Same for the second grid.
        /// </summary>
        private void dataGridView2_Resize(object sender, EventArgs e)
        {
            int height = Convert.ToInt32(Math.Round(Convert.ToDouble(dataGridView2.Height / dataGridView2.RowCount), 0));
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                dataGridView2.Rows[i].Height = height;
            }
        }
    }
}
