/*
 * Drives four side-by-side trade boxes, indexed 0 to 3, each made of a TBitem entry, a TradeInfo
 * entry, a LanverelDataGridView, option combos and labels for net position, average price and open
 * profit/loss. Static events from the quote, setup, recovery and user-define publishers arrive
 * here and are applied to the matching grid, mostly through Invoke so the controls are touched on
 * the UI thread. Choosing an account or a symbol funnels into ChangeTradeBoxData, which rebuilds
 * one box's rows, layout pad and position display. Shared per-box arrays (Pad, LastPriceRow,
 * LastBidBest5, LastAskBest5) and the single htTrade table are reset or read along the way.
 * Control events map the sender's Name to the box index.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ixsaFen;

namespace ZalnoDor
{
	public partial class frmLinkTrade : Form
	{


		#region report 異動處理

		/// <summary>
		/// Updates one box from a trade quote. The quote is ignored when the grid has no rows or
		/// when comId is not this box's symbol. In cumulative mode every quote is redrawn with
		/// cumQty. Otherwise a quote is redrawn only when its price or quantity differs from the
		/// last one. For example, if the last quote was 100 for 2, then 100 for 2 is skipped, 100
		/// for 3 redraws without clearing, and 101 for 3 clears the old price row first and then
		/// redraws.
		/// </summary>
		private void QuoteReport_onQuoteArrived(int idx, ref LanverelDataGridView dgvTradeBox, ref Label lab_OpenGL, char comType,string comId, double matchPrice, int matchQty,int cumQty,int totalQty)
		{
			try 
			{
				if(dgvTradeBox.RowCount==0) return;
				if(comId!=TBitem[idx].Symbol) return;
				// FirstQuote is read before the display changes, so the first quote after
				// ChangeTradeBoxData also recomputes the quote view pad and repaints.
				bool releaseArea=TBitem[idx].FirstQuote;
				if(PublicVar.fn.LanverelQtyCumMode)
				{
					if(TBitem[idx].LastMatchPrice!=matchPrice) 
						ClearPreQuote(idx,ref dgvTradeBox);
					ShowLastQuote(idx,ref dgvTradeBox, matchPrice,cumQty);
				}
				else
				{
					if(TBitem[idx].LastMatchPrice!=matchPrice || TBitem[idx].LastMatchQty!=matchQty)
					{
						if(TBitem[idx].LastMatchPrice!=matchPrice) ClearPreQuote(idx,ref dgvTradeBox);
						ShowLastQuote(idx,ref dgvTradeBox,matchPrice,matchQty);					
					}
				}
				
				if(releaseArea)
				{
					Pad[idx]=TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
					dgvTradeBox_Resize_ReDraw(ref dgvTradeBox);
				}
				
				// BindingOI locks on the same PosObj, so the quantity check, SetQuote and PrtLos
				// read here happen as one step against a position refresh.
				lock(TBitem[idx].PosObj)
				{
					// With no open quantity the profit/loss label shows 0 and SetQuote is not
					// called.
					if(TBitem[idx].PosObj.Qty==0) lab_OpenGL.Text="0";
					else
					{
						TBitem[idx].PosObj.SetQuote(matchPrice);
						lab_OpenGL.Text=TBitem[idx].PosObj.PrtLos.ToString("#,##0");
					}					
				}				
				// These are stored last, so the comparisons above always see the previous quote.
				// BindingOI only computes profit/loss when LastMatchPrice is above zero.
				TBitem[idx].LastMatchPrice= matchPrice;
				TBitem[idx].LastMatchQty=matchQty;

				return;
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".QuoteReport_onQuoteArrived:"+ex.Message);
			}
		}


		/// <summary>
		/// None of the setup parameters are used here. Each net position label is run back through
		/// labNetOI_TextChanged on the UI thread, so the four panel colours are recomputed under
		/// the new settings. Invoke blocks the raising thread until this finishes.
		/// </summary>
		private void PublicVar_onFrmSetup(bool Voice, bool QtyKey, string Qty1,string Qty2,string Qty3,string Qty4,string Qty5,string Qty6,string Qty7,string Qty8,string Qty9,string Qty10,string Qty11,string Qty12 , bool BSDelKey)
		{
			this.Invoke((MethodInvoker)delegate()
			{
				try
				{
					labNetOI_TextChanged(labNetOI0, null);
					labNetOI_TextChanged(labNetOI1, null);
					labNetOI_TextChanged(labNetOI2, null);
					labNetOI_TextChanged(labNetOI3, null);
				}
				catch(Exception ex)
				{
					PublicVar.FillDebugLog(this.Name +".PublicVar_onFrmSetup:"+ex.Message);
				}
			});
			
		}

		/// <summary>
		/// Counterpart of PublicVar_onOMReconeryStart: once recovery stops, row 0 is frozen again
		/// on each grid and all four grids are shown.
		/// </summary>
		private void PublicVar_onOMReconeryStop(string Company,string ActNo)
		{
			this.Invoke((MethodInvoker)delegate(){
				TradeBoxFunction.ForzenRow0(ref dgvTradeBox0);
				TradeBoxFunction.ForzenRow0(ref dgvTradeBox1);
				TradeBoxFunction.ForzenRow0(ref dgvTradeBox2);
				TradeBoxFunction.ForzenRow0(ref dgvTradeBox3);
				this.dgvTradeBox0.Visible = true;
				this.dgvTradeBox1.Visible = true;
				this.dgvTradeBox2.Visible = true;
				this.dgvTradeBox3.Visible = true;
			});
		}

		/// <summary>
		/// Hides all four grids while recovery runs; they stay hidden until
		/// PublicVar_onOMReconeryStop shows them again.
		/// </summary>
		private void PublicVar_onOMReconeryStart(string Company , string ActNo)
		{
			this.Invoke((MethodInvoker)delegate(){
				this.dgvTradeBox0.Visible = false ;
				this.dgvTradeBox1.Visible = false ;
				this.dgvTradeBox2.Visible = false ;
				this.dgvTradeBox3.Visible = false ;
			});
		}

		/// <summary>
		/// 下單匣定義
		/// </summary>
		private void PublicVar_onTradeBoxUserDefineHandle()
		{
			// Applies the user definition to all four grids in turn on the UI thread.
			this.Invoke((MethodInvoker)delegate()
			{
				PublicVar_onTradeBoxUserDefineHandle(0, ref dgvTradeBox0);
				PublicVar_onTradeBoxUserDefineHandle(1, ref dgvTradeBox1);
				PublicVar_onTradeBoxUserDefineHandle(2, ref dgvTradeBox2);
				PublicVar_onTradeBoxUserDefineHandle(3, ref dgvTradeBox3);
            });
		}
		/// <summary>
		/// Applies the user definition to one grid and then repaints the cell that holds the last
		/// traded price. A negative LastPriceRow means no such row is known, so there is no cell to
		/// invalidate. The pad is recomputed after the definition because the definition can change
		/// the layout that the pad is based on.
		/// </summary>
		private void PublicVar_onTradeBoxUserDefineHandle(int idx, ref LanverelDataGridView dgvTradeBox)
		{
			try
			{
				
				TradeBoxFunction.TradeBoxUserDefine(ref dgvTradeBox);
				
				if(LastPriceRow[idx]>=0)
				{
					DataGridViewCell dc=dgvTradeBox.Rows[LastPriceRow[idx]].Cells["QuoteView"];
					dgvTradeBox.InvalidateCell(dc);
				}
				
				Pad[idx]=TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
				dgvTradeBox_Resize_ReDraw(ref dgvTradeBox);
				
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".PublicVar_onTradeBoxUserDefineHandle:"+ex.Message);
			}
		}

		#endregion

		/// <summary>
		/// On an account change, the account is parsed into all four boxes and each box is rebuilt
		/// with its current symbol. Nothing happens unless the selected value is longer than 7
		/// characters and starts with "F00".
		/// </summary>
		private void cboAccounts_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if(cboAccounts.SelectedValue!=null)
				{
					string actid=cboAccounts.SelectedValue.ToString();
					if(actid.Length >7)
					{
						if(actid.StartsWith("F00"))
						{
							TBitem[0].TAccount.Parse(actid);
							TBitem[1].TAccount.Parse(actid);
							TBitem[2].TAccount.Parse(actid);
							TBitem[3].TAccount.Parse(actid);
							labNetOI0.Text="0";
							labNetOI1.Text="0";
							labNetOI2.Text="0";
							labNetOI3.Text="0";
							// Publishes the new account ID before the boxes are reloaded.
							PublicVar.onTradeListActNoChangeEvent(actid);

							// Only cbPositionEffect2 is switched here, based on box 0's account.
							// When it is disabled it is first forced to "A", so box 2 cannot keep
							// a "D" setting.
							if(GlobalFunction.GetDayTrade(TBitem[0].TAccount))
							{
								cbPositionEffect2.Enabled = true ;
							}
							else
							{
								cbPositionEffect2.SelectedValue = "A";
								cbPositionEffect2.Enabled = false ;
							}

							// ChangeTradeBoxData does nothing but take focus when a box's symbol
							// is empty, so boxes with no symbol are left blank.
							ChangeTradeBoxData(0, TBitem[0].Symbol, ref TradeInfo[0], ref TBitem[0], ref dgvTradeBox0, ref cbPositionEffect0, ref labNetOI0, ref lab_AvgPrice0, ref lab_OpenGL0);
							ChangeTradeBoxData(1, TBitem[1].Symbol, ref TradeInfo[1], ref TBitem[1], ref dgvTradeBox1, ref cbPositionEffect1, ref labNetOI1, ref lab_AvgPrice1, ref lab_OpenGL1);
							ChangeTradeBoxData(2, TBitem[2].Symbol, ref TradeInfo[2], ref TBitem[2], ref dgvTradeBox2, ref cbPositionEffect2, ref labNetOI2, ref lab_AvgPrice2, ref lab_OpenGL2);
							ChangeTradeBoxData(3, TBitem[3].Symbol, ref TradeInfo[3], ref TBitem[3], ref dgvTradeBox3, ref cbPositionEffect3, ref labNetOI3, ref lab_AvgPrice3, ref lab_OpenGL3);

						}

					}
				}
				
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".cboAccounts_SelectedValueChanged:"+ex.Message);
			}
		}

		#region 商品交易變更

		/// <summary>
		/// Loads a symbol into one box. Because TradeInfo and the controls are passed by ref from
		/// the array elements and fields, the new TradeBoxInfo assigned below replaces
		/// TradeInfo[idx] directly. An empty symbol only refocuses the form.
		/// </summary>
		public void ChangeTradeBoxData(int idx, string symbol, ref TradeBoxInfo TradeInfo, ref TradeBoxItem TBitem, ref LanverelDataGridView dgvTradeBox, ref ComboBox cbPositionEffect, ref Label labNetOI, ref Label lab_AvgPrice, ref Label lab_OpenGL)
		{
			try
			{
				if(symbol!="")
				{
					PublicVar.FillDebugLog("下單匣["+FormNo+"]("+idx.ToString()+")"+symbol);

					// Resets the last-quote state so the first quote for the new symbol is always
					// redrawn and recomputes the pad. A zero LastMatchPrice also keeps BindingOI
					// from computing profit/loss until a real price arrives.
					TBitem.LastMatchPrice=0.0;
					TBitem.LastMatchQty=0;
					TBitem.FirstQuote=true;
					
					//params default
					labNetOI.Text="0";
					lab_AvgPrice.Text="0";
					lab_OpenGL.Text="0";
					
					if(TBitem.SetSymbol(symbol))
					{
						dgvTradeBox.Rows.Clear();
						// For ComType 'O' the position effect is locked to "A". For other types it
						// is re-enabled but keeps its current choice.
						if(TBitem.ComInfo.ComType=='O')
						{
							cbPositionEffect.SelectedValue = "A";
							cbPositionEffect.Enabled = false;
						}
						else
						{
							cbPositionEffect.Enabled = true;						
						}

						TradeInfo=new TradeBoxInfo(TBitem.Company,TBitem.Actno,TBitem.ComInfo);
						TradeInfo.SetMaxLen(true /*不連加賣 true*/);
						// Only the row count is set here. Cell contents are supplied through
						// dgvTradeBox_CellValueNeeded from TradeInfo.
						dgvTradeBox.RowCount=TradeInfo.Count;
						// Runs after RowCount is set, so the rows it freezes already exist.
						TradeBoxFunction.ForzenRow0(ref dgvTradeBox);
						Pad[idx]=TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
						dgvTradeBox_Resize_ReDraw(ref dgvTradeBox);
						// Asks for a quote for the new symbol; its arrival goes through
						// QuoteReport_onQuoteArrived.
						GlobalFunction.GetQuote(symbol);
						
						//持倉檢核                    
						BindingOI(ref TBitem, ref labNetOI,  ref lab_AvgPrice, ref lab_OpenGL);
						
						// Runs after the position labels are filled in from the new symbol.
						PublicVar.tct.GetCOVER(TBitem);
					}
					else
					{
						// A symbol that cannot be set leaves the box with an empty symbol and a
						// null TradeInfo, so later quotes and account reloads skip it.
						TBitem.SetSymbol("");
						TradeInfo=null;
						MessageBox.Show(this, "查無商品明細檔");
					}
					
				}
				this.Focus();
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".ChangeTradeBoxData:"+ex.Message);
			}
		}
	
		#endregion

		/// <summary>
		/// Repaints the QuoteView cell of every row, but only when both the quote and price-list
		/// alignments are MiddleCenter. Any exception is swallowed without logging.
		/// </summary>
		private void dgvTradeBox_Resize_ReDraw(ref LanverelDataGridView dgvTradeBox)
		{
			try
			{
				if(PublicVar.ps.QuoteAlign==DataGridViewContentAlignment.MiddleCenter &&
					PublicVar.ps.PriceListAlign==DataGridViewContentAlignment.MiddleCenter )
				{
					for(int i=0;i<dgvTradeBox.RowCount;i++)
					{
						DataGridViewCell dc=dgvTradeBox.Rows[i].Cells["QuoteView"];
						dgvTradeBox.InvalidateCell(dc);		
					}
				}
			}
			catch{}
		}


		/// <summary>
		/// Opens the modal commodity picker, and the chosen symbol comes back through
		/// ChangeTradeBoxData0.
		/// </summary>
		private void llSelectComID0_Click(object sender, EventArgs e)
		{
			frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData0),PublicVar.ps);
			frmC.ShowDialog(this);
		}
		/// <summary>
		/// Applies a picked symbol to box 0. An empty pick is ignored. A symbol already used by
		/// another box is rejected with a message, and re-picking the current symbol does nothing.
		/// For example, if box 1 holds Y, picking Y here shows the message and box 0 keeps its
		/// symbol.
		/// </summary>
		public void ChangeTradeBoxData0(string symbol)
		{
			if(symbol=="") return;
			else if(symbol==TBitem[1].Symbol)
			{
				MessageBox.Show("商品一不可與商品二相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[2].Symbol)
			{
				MessageBox.Show("商品一不可與商品三相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[3].Symbol)
			{
				MessageBox.Show("商品一不可與商品四相同,請重新輸入!");
				return;
			}
			else if(symbol!=TBitem[0].Symbol)
			{
				// htTrade is one table for the whole form, so changing any box's symbol clears it
				// for all four boxes.
				htTrade= new Hashtable();
				LastBidBest5[0]=new clsBest5(symbol,BestTypeEnum.Bid);
				LastAskBest5[0]=new clsBest5(symbol,BestTypeEnum.Ask);
				ChangeTradeBoxData(0, symbol, ref TradeInfo[0], ref TBitem[0], ref dgvTradeBox0, ref cbPositionEffect0, ref labNetOI0, ref lab_AvgPrice0, ref lab_OpenGL0);
                // The captions show the commodity's display name when ComInfo.Checked is true, and
                // fall back to the default text otherwise.
                labComm0.Text = TBitem[0].ComInfo.Checked ? TBitem[0].ComInfo.ComNameDisplay : "商品一";
                llSelectComID0.Text = TBitem[0].ComInfo.Checked ? TBitem[0].ComInfo.ComNameDisplay : "選取商品";
			}
		}

		/// <summary>
		/// Opens the picker for box 1.
		/// </summary>
		private void llSelectComID1_Click(object sender, EventArgs e)
		{
			frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData1),PublicVar.ps);
			frmC.ShowDialog(this);
		}
		/// <summary>
		/// Same rules as ChangeTradeBoxData0, applied to box 1 and checked against boxes 0, 2 and
		/// 3.
		/// </summary>
		public void ChangeTradeBoxData1(string symbol)
		{
			if(symbol=="") return;
			else if(symbol==TBitem[0].Symbol)
			{
				MessageBox.Show("商品二不可與商品一相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[2].Symbol)
			{
				MessageBox.Show("商品二不可與商品三相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[3].Symbol)
			{
				MessageBox.Show("商品二不可與商品四相同,請重新輸入!");
				return;
			}
			else if(symbol!=TBitem[1].Symbol)
			{
				htTrade= new Hashtable();
				LastBidBest5[1]=new clsBest5(symbol,BestTypeEnum.Bid);
				LastAskBest5[1]=new clsBest5(symbol,BestTypeEnum.Ask);
				ChangeTradeBoxData(1, symbol, ref TradeInfo[1], ref TBitem[1], ref dgvTradeBox1, ref cbPositionEffect1, ref labNetOI1, ref lab_AvgPrice1, ref lab_OpenGL1);
                labComm1.Text = TBitem[1].ComInfo.Checked ? TBitem[1].ComInfo.ComNameDisplay : "商品二";
                llSelectComID1.Text = TBitem[1].ComInfo.Checked ? TBitem[1].ComInfo.ComNameDisplay : "選取商品";
			}
		}

		/// <summary>
		/// Opens the picker for box 2.
		/// </summary>
		private void llSelectComID2_Click(object sender, EventArgs e)
		{
			frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData2),PublicVar.ps);
			frmC.ShowDialog(this);
		}
		/// <summary>
		/// Same rules for box 2, checked against boxes 0, 1 and 3.
		/// </summary>
		public void ChangeTradeBoxData2(string symbol)
		{
			if(symbol=="") return;
			else if(symbol==TBitem[0].Symbol)
			{
				MessageBox.Show("商品三不可與商品一相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[1].Symbol)
			{
				MessageBox.Show("商品三不可與商品二相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[3].Symbol)
			{
				MessageBox.Show("商品三不可與商品四相同,請重新輸入!");
				return;
			}
			else if(symbol!=TBitem[2].Symbol)
			{
				htTrade= new Hashtable();
				LastBidBest5[2]=new clsBest5(symbol,BestTypeEnum.Bid);
				LastAskBest5[2]=new clsBest5(symbol,BestTypeEnum.Ask);
				ChangeTradeBoxData(2, symbol, ref TradeInfo[2], ref TBitem[2], ref dgvTradeBox2, ref cbPositionEffect2, ref labNetOI2, ref lab_AvgPrice2, ref lab_OpenGL2);
                labComm2.Text = TBitem[2].ComInfo.Checked ? TBitem[2].ComInfo.ComNameDisplay : "商品三";
                llSelectComID2.Text = TBitem[2].ComInfo.Checked ? TBitem[2].ComInfo.ComNameDisplay : "選取商品";
			}
		}

		/// <summary>
		/// Opens the picker for box 3.
		/// </summary>
		private void llSelectComID3_Click(object sender, EventArgs e)
		{
			frmCommodity frmC = new frmCommodity(PublicVar.tct.tfcom, new SelectCommodityDelegate(ChangeTradeBoxData3),PublicVar.ps);
			frmC.ShowDialog(this);
		}
		/// <summary>
		/// Same rules for box 3, checked against boxes 0, 1 and 2.
		/// </summary>
		public void ChangeTradeBoxData3(string symbol)
		{
			if(symbol=="") return;
			else if(symbol==TBitem[0].Symbol)
			{
				MessageBox.Show("商品四不可與商品一相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[1].Symbol)
			{
				MessageBox.Show("商品四不可與商品二相同,請重新輸入!");
				return;
			}
			else if(symbol==TBitem[2].Symbol)
			{
				MessageBox.Show("商品四不可與商品三相同,請重新輸入!");
				return;
			}
			else if(symbol!=TBitem[3].Symbol)
			{
				htTrade= new Hashtable();
				LastBidBest5[3]=new clsBest5(symbol,BestTypeEnum.Bid);
				LastAskBest5[3]=new clsBest5(symbol,BestTypeEnum.Ask);
				ChangeTradeBoxData(3, symbol, ref TradeInfo[3], ref TBitem[3], ref dgvTradeBox3, ref cbPositionEffect3, ref labNetOI3, ref lab_AvgPrice3, ref lab_OpenGL3);
                labComm3.Text = TBitem[3].ComInfo.Checked ? TBitem[3].ComInfo.ComNameDisplay : "商品四";
                llSelectComID3.Text = TBitem[3].ComInfo.Checked ? TBitem[3].ComInfo.ComNameDisplay : "選取商品";
			}
		}

		/// <summary>
		/// The grid layout is only resized while the form is not minimized. The pad and repaint
		/// still run in every state.
		/// </summary>
		private void dgvTradeBoxResize(int idx, ref LanverelDataGridView dgvTradeBox)
		{			
			if(WindowState != FormWindowState.Minimized)
			{
				TradeBoxFunction.dgvTradeBoxResize(ref dgvTradeBox);
			}
			Pad[idx]=TradeBoxFunction.SetQuoteViewPad(ref dgvTradeBox, ref labTool);
			dgvTradeBox_Resize_ReDraw(ref dgvTradeBox);
		}

		/// <summary>
		/// Maps the resized grid to its box index by control name; a name that is not listed is
		/// ignored.
		/// </summary>
		private void dgvTradeBox_Resize(object sender, EventArgs e)
		{
			switch(((DataGridView)sender).Name)
			{
				case "dgvTradeBox0":dgvTradeBoxResize(0,ref dgvTradeBox0);break;
				case "dgvTradeBox1":dgvTradeBoxResize(1,ref dgvTradeBox1);break;
				case "dgvTradeBox2":dgvTradeBoxResize(2,ref dgvTradeBox2);break;
				case "dgvTradeBox3":dgvTradeBoxResize(3,ref dgvTradeBox3);break;
			}
			
		}

		/// <summary>
		/// Refreshes one box's position labels. It only acts for a company starting with "F00" and
		/// a non-empty account number. A company shorter than three characters makes Substring
		/// throw, which ends up in the log.
		/// </summary>
		private void BindingOI(ref TradeBoxItem TBitem ,ref  Label labNetOI ,ref  Label lab_AvgPrice , ref Label lab_OpenGL)
		{
			try 
			{
				if(TBitem.Company.Substring(0,3)=="F00" && TBitem.Actno!="")
				{
					if(TBitem.Symbol=="")
					{
						labNetOI.Text="0";
						lab_OpenGL.Text="0";
						lab_AvgPrice.Text="0";
					}
					else
					{						
						// Locked against QuoteReport_onQuoteArrived, which calls SetQuote on the
						// same PosObj.
						lock(TBitem.PosObj)
						{
							TBitem.PosObj=OpenPosition.CopyOpenPosition(OpenPosition.GetOpenPosition(TBitem));							
							labNetOI.Text = TBitem.PosObj.Qty.ToString("0");
							// The "0.##" format drops trailing zeros: 17250.50 shows as 17250.5
							// and 17250 as 17250.
							lab_AvgPrice.Text = TBitem.PosObj.Price.ToString("0.##");
							// Profit/loss is computed only once a quote has been seen. After
							// ChangeTradeBoxData this waits for the first quote, because
							// LastMatchPrice was reset to 0.
							if(TBitem.LastMatchPrice >0 )
							{
								TBitem.PosObj.SetQuote(TBitem.LastMatchPrice);
								lab_OpenGL.Text=TBitem.PosObj.PrtLos.ToString("#,##0");
							}							
						}						
					}
				}
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".BindingOI:"+ex.Message);
			}
		}

		/// <summary>
		/// Saves the window bounds and box 0's variables, recording the left panel as collapsed
		/// when column 0 has zero width. It then detaches every static event handler this form
		/// subscribed to. Removing with a new delegate works because delegates with the same target
		/// and method compare equal, and detaching stops the static publishers from calling into
		/// the closed form.
		/// </summary>
		private void frmLinkTrade_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				PublicVar.FillDebugLog(this.Name +".Form_Closing:"+FormNo.ToString());
				
				bool leftCollapse= tableLayoutPanel1.ColumnStyles[0].Width==0f?true:false;
				Hashtable htVar=TradeBoxFunction.GetVariableHashData(TBitem[0], leftCollapse);
				ixsaFen.Function.SaveTradeBoxConfig(this.Top, this.Left, this.Width, this.Height , htVar);

				PublicVar.onTradeBoxUserDefineHandle -= new PublicVar.TradeBoxUserDefineHandle(PublicVar_onTradeBoxUserDefineHandle);
				PublicVar.onOMReconeryStart -= new PublicVar.OMReconeryStartHandle(PublicVar_onOMReconeryStart);
				PublicVar.onOMReconeryStop -= new PublicVar.OMReconeryStopHandle(PublicVar_onOMReconeryStop);
				PublicVar.onFrmSetup -= new PublicVar.FrmSetupHandle(PublicVar_onFrmSetup);

				WorkingOrder.onWorkingOrderQtyChange -= new WorkingOrder.WorkingOrderQtyHandle(WorkingOrder_onWorkingOrderQtyChange);
				
				QuoteReport.onQuoteArrived -= new QuoteReport.QuoteArrivedHandle(QuoteReport_onQuoteArrived);
				QuoteReport.onBast5QuoteArrived-=new QuoteReport.Bast5QuoteArrivedHandle(QuoteReport_onBast5QuoteArrived);

				OpenPosition.onPositionChanged -= new OpenPosition.PositionChangedHandle(OpenPosition_onPositionChanged);		
				
				TradeBoxFunction.onSetTradeBoxMidRow -= new TradeBoxFunction.SetTradeBoxMidRowHandle(TradeBoxFunction_onSetTradeBoxMidRow);
				MatchReport.onMatchReport-=new MatchReport.MatchReportHandle(MatchReport_onMatchReport);
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".frmLinkTrade_FormClosing:"+ex.Message);
			}
		}

		/// <summary>
		/// Toggles column 0 between collapsed (0) and 200 wide, and swaps the arrow image to match.
		/// The close handler saves this state.
		/// </summary>
		private void btnHideLeft_Click(object sender, EventArgs e)
		{
			try
			{
				if(tableLayoutPanel1.ColumnStyles[0].Width==0f)
				{
					tableLayoutPanel1.ColumnStyles[0].Width=200;
					btnHideLeft.Image =global::ZalnoDor.Properties.Resources.tbright;
				}
				else
				{
					tableLayoutPanel1.ColumnStyles[0].Width =0;
					btnHideLeft.Image = global::ZalnoDor.Properties.Resources.tbleft;
				}				
			}
			catch(Exception ex)
			{
				PublicVar.FillDebugLog(this.Name +".btnHideLeft_Click:"+ex.Message);
			}
		}


		#region normal functions

		/// <summary>
		/// Recolours a box's panel and group box from its net position label. Label 2 also
		/// recolours labComm2.
		/// </summary>
		private void labNetOI_TextChanged(object sender, EventArgs e)
		{
			switch(((Label)sender).Name)
			{
				case "labNetOI0":
					tlp1.BackColor  = TradeBoxFunction.NetOIChanged(ref labNetOI0);
					groupBox1.BackColor=tlp1.BackColor;break;
				case "labNetOI1":
					tlp2.BackColor  = TradeBoxFunction.NetOIChanged(ref labNetOI1);
					groupBox2.BackColor=tlp2.BackColor;break;
				case "labNetOI2":
					tlp3.BackColor  = TradeBoxFunction.NetOIChanged(ref labNetOI2);
					groupBox3.BackColor=tlp3.BackColor;
					labComm2.BackColor=tlp3.BackColor;break;
				case "labNetOI3":
					tlp4.BackColor  = TradeBoxFunction.NetOIChanged(ref labNetOI3);
					groupBox4.BackColor=tlp4.BackColor;break;
			}
		}

		#endregion

		#region combobox change

		/// <summary>
		/// Index 1 maps to "D". Every other index, including -1 when nothing is selected, maps to
		/// "A".
		/// </summary>
		private void cbPositionEffect_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch(((ComboBox)sender).Name)
			{				
				case "cbPositionEffect0":
					if(cbPositionEffect0.SelectedIndex== 1) TBitem[0].PositionEffect = "D";
					else TBitem[0].PositionEffect = "A";                    
					break;
				case "cbPositionEffect1":
					if(cbPositionEffect1.SelectedIndex== 1) TBitem[1].PositionEffect = "D";
					else  TBitem[1].PositionEffect = "A";
					break;
				case "cbPositionEffect2":
					if(cbPositionEffect2.SelectedIndex== 1) TBitem[2].PositionEffect = "D";
					else TBitem[2].PositionEffect = "A";
					break;
				case "cbPositionEffect3":
					if(cbPositionEffect3.SelectedIndex== 1) TBitem[3].PositionEffect = "D";
					else TBitem[3].PositionEffect = "A";
					break;
			}
		}

		/// <summary>
		/// Index 1 gives IOC and 2 gives FOK. Any other index, including -1, falls back to ROD.
		/// </summary>
		private void cbTIF_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch(((ComboBox)sender).Name)
			{
				case "cbTIF0":
					if(cbTIF0.SelectedIndex==1) TBitem[0].TimeInForce = "IOC";
					else if(cbTIF0.SelectedIndex==2) TBitem[0].TimeInForce = "FOK";
					else  TBitem[0].TimeInForce = "ROD";
					break;
				case "cbTIF1":
					if(cbTIF1.SelectedIndex==1) TBitem[1].TimeInForce = "IOC";
					else if(cbTIF1.SelectedIndex==2) TBitem[1].TimeInForce = "FOK";
					else  TBitem[1].TimeInForce = "ROD";
					break;
				case "cbTIF2":
					if(cbTIF2.SelectedIndex==1) TBitem[2].TimeInForce = "IOC";
					else if(cbTIF2.SelectedIndex==2) TBitem[2].TimeInForce = "FOK";
					else  TBitem[2].TimeInForce = "ROD";
					break;
				case "cbTIF3":
					if(cbTIF3.SelectedIndex==1) TBitem[3].TimeInForce = "IOC";
					else if(cbTIF3.SelectedIndex==2) TBitem[3].TimeInForce = "FOK";
					else  TBitem[3].TimeInForce = "ROD";
					break;
			}
		}

		#endregion

		#region tradeqtyhandle

		/// <summary>
		/// Convert.ToInt32 on a decimal rounds half to even, so 2.5 would become 2.
		/// </summary>
		private void upQty_ValueChanged(object sender, EventArgs e)
		{
			switch(((NumericUpDown)sender).Name)
			{
				case "upQty0":
					TBitem[0].Qty=Convert.ToInt32(upQty0.Value);
					break;
				case "upQty1":
					TBitem[1].Qty=Convert.ToInt32(upQty1.Value);
					break;
				case "upQty2":
					TBitem[2].Qty=Convert.ToInt32(upQty2.Value);
					break;
				case "upQty3":
					TBitem[3].Qty=Convert.ToInt32(upQty3.Value);
					break;
			}
		}
		#endregion

		/// <summary>
		/// Logs the error context under the grid's name. Only a ConstraintException marks the row
		/// and cell with error text and has ThrowException turned off.
		/// </summary>
		private void dgvTradeBox_DataError(object sender, DataGridViewDataErrorEventArgs anError)
		{
			string tbname=((DataGridView)sender).Name;
			if (anError.Context == DataGridViewDataErrorContexts.Commit)PublicVar.FillDebugLog (tbname + ":Commit error");
			else if(anError.Context == DataGridViewDataErrorContexts.CurrentCellChange)PublicVar.FillDebugLog (tbname+":Cell change error");
			else if(anError.Context == DataGridViewDataErrorContexts.Parsing )PublicVar.FillDebugLog (tbname +":parsing error error");
			else  if(anError.Context == DataGridViewDataErrorContexts.LeaveControl)PublicVar.FillDebugLog (tbname +":leave control error");
			if ((anError.Exception) is ConstraintException)
			{
				DataGridView view = (DataGridView)sender;
				view.Rows[anError.RowIndex].ErrorText = "an error";
				view.Rows[anError.RowIndex].Cells[anError.ColumnIndex].
					ErrorText = "an error";

				anError.ThrowException = false;
			}
		}

		/// <summary>
		/// Routes each cell value request to the shared filler with the grid's box index. A grid
		/// name that is not listed gets no value.
		/// </summary>
		private void dgvTradeBox_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			switch(((DataGridView)sender).Name)
			{
				case "dgvTradeBox0":
					dgvTradeBoxCellValueNeeded(0, ref dgvTradeBox0, e);					
					break;
				case "dgvTradeBox1":					
					dgvTradeBoxCellValueNeeded(1, ref dgvTradeBox1, e);
					break;
				case "dgvTradeBox2":					
					dgvTradeBoxCellValueNeeded(2, ref dgvTradeBox2, e);
					break;
				case "dgvTradeBox3":					
					dgvTradeBoxCellValueNeeded(3, ref dgvTradeBox3, e);
					break;
			}
		}
	}
}
