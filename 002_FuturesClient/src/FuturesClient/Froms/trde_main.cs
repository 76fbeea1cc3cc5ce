/*
 * Shows the account's positions in dataGridView1, bound to Config.git, and its orders in
 * dataGridView2, bound to entrust, and keeps both in step with a server through Config.client. The
 * constructor and Load send requests. Each reply reaches RecvDatas with its Command, which
 * replaces or patches the tables and recomputes floating profit on quotes. It then recolours rows
 * through setColor and set_entrust and rebuilds the zs_num and zy_num text through set_zyzs.
 * Button and menu handlers build Order or ClearOrder messages from the selected row and send them;
 * the ones that send orders first trim matching Config.zyzs entries through Setzyzs, which saves
 * that table to zyzs.xml.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DataStruct;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.IO;
using OfficeOpenXml;

namespace FuturesClient.Froms
{
    /// <summary>
    /// Receives server data by overriding RecvDatas and declares the commands it takes through
    /// CommandName, both members of ServerData.
    /// </summary>
    public class trde_main : ServerData
    {
        private readonly ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        /// <summary>
        /// Table from the m_conand reply, read by set_zyzs; it stays null until that reply arrives,
        /// and set_zyzs then skips the rows it would supply.
        /// </summary>
        DataTable Cond = null;
        /// <summary>
        /// Its StopFloats event reruns set_zyzs, so a change made there shows up in the zs_num and
        /// zy_num columns.
        /// </summary>
        StopFloat floas;
        /// <summary>
        /// Owning window; CellClick, double-click and the 条件单 menu item call into it.
        /// </summary>
        private ClientMain main;
        /// <summary>
        /// Orders table, replaced on every m_entrust reply and keyed on id so that
        /// m_loit_profit_list can find rows in it. It is null until the first reply, and handlers
        /// that touch it end in their catch until then.
        /// </summary>
        private DataTable entrust;

        public trde_main(ClientMain m)
        {
            
            InitializeComponent();
            Translate(this);
            //挂载
            main = m;
            dataGridView1.AutoGenerateColumns = false;
            // Config.git is cleared just before the test, so each construction takes the request
            // branch: positions with argument "0", the table for Cond with "2". dataGridView1 is
            // bound once the m_git reply arrives.
            Config.git = null;
            if (Config.git == null)
            {
                Config.client.SendData("0", Command.m_git);
                Config.client.SendData("2", Command.m_conand);
            }
            else { dataGridView1.DataSource = Config.git; }
            // The reply binds dataGridView2 and sets entrust.
            Config.client.SendData("0", Command.m_entrust);
            // Handlers are attached here, after the requests are sent, so replies and the
            // StopFloats event use the same RecvDatas and set_zyzs paths.
            floas = new StopFloat();
            floas.StopFloats += new Action(floas_StopFloat);

            // Any language string containing "zh_" switches the side label to its default
            // direction and sets zh_cn on sizeBtn1.
            if (Base.lg.Lang.IndexOf("zh_") > -1)
            {
                label1.UcDirection = LabelEx.TextDirection.Default_0;
                sizeBtn1.zh_cn = true;
            }
            // Gives the positions panel half the form's height; trde_main_Shown repeats this once
            // the form has its final size.
            panel1.Height = this.Height / 2;

        }
        void floas_StopFloat()
        {
            set_zyzs();
        }
        ///<summary>
        /// 判断鼠标所在行
        /// </summary>
        /// <param name="mouseLocation_Y">鼠标 Y 坐标</param>
        /// <returns>所在 index，判断错误返回 -1</returns>
        public int GetRowIndexAt(int mouseLocation_Y)
        {
            // FirstDisplayedScrollingRowIndex is negative when no row is displayed, and the method
            // then returns -1.
            if (dataGridView1.FirstDisplayedScrollingRowIndex >= 0)
            {
                //只判断可见行
                if (dataGridView1.ColumnHeadersVisible)
                {
                    //判断列头
                    if (mouseLocation_Y <= dataGridView1.ColumnHeadersHeight)
                    {
                        return -1;
                    }
                }
                // Counts only visible rows towards displayCount: a hidden row advances tmpIndex
                // without advancing i. With the first displayed row at 5, row 6 hidden and
                // displayCount 3, rows 5, 7 and 8 are tested.
                int tmpIndex = dataGridView1.FirstDisplayedScrollingRowIndex;
                int displayCount = dataGridView1.DisplayedRowCount(true);
                for (int i = 1; i <= displayCount; )
                {
                    if (dataGridView1.Rows[tmpIndex].Visible)
                    {
                        Rectangle rect = dataGridView1.GetRowDisplayRectangle(tmpIndex, true);
                        if (rect.Top <= mouseLocation_Y && mouseLocation_Y < rect.Bottom)
                        {
                            return tmpIndex;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    tmpIndex++;
                }
            }
            // Reached for clicks below the last row, on the column header, or when there are no
            // rows; dataGridView1_MouseClick treats -1 as a click outside all rows.
            return -1;
        }
        /// <summary>
        /// 数据处理
        /// </summary>
        protected override void RecvDatas(byte[] data, Command cm1)
        {
            
            // Any exception a branch does not catch itself is written to the console, and the
            // message is dropped.
            try
            {
              
                // Each branch below tests cm1 in turn. m_loit_profit_list, m_entrust, m_QUOTE and
                // commands without a branch of their own, such as m_gitupdate, fall through to the
                // setColor call at the end.
                if (cm1 == Command.m_conand)
                {
                    // Kept only in Cond; set_zyzs reads it on its next run.
                    Cond = Funcoins.RetrieveDataSet(data).Tables[0];
                    return;
                }
                if (cm1 == Command.m_info)
                {
                    Config.UserInfo = (UserInfo)Funcoins.BytesToStuct(data, typeof(UserInfo));
                    
                    return;
                }
                if (cm1 == Command.m_ContrctList)
                {
                    // Rebuilds Config.ccmini, which maps the lower-case contract code to the
                    // number of decimal places in its miniprice.
                    DataTable dt = Funcoins.RetrieveDataSet(data).Tables[0];
                    Config.ccmini.Clear();
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                        string s_contract = dt.Rows[n]["code"].ToString();
                        string s_miniprice = dt.Rows[n]["miniprice"].ToString();
                        //计算小数位数
                        string s1 = Convert.ToDecimal(s_miniprice).ToString().TrimEnd('0');
                        // Traces: miniprice "0.0050" gives "0.005" after trimming trailing zeros,
                        // with the dot at index 1, so 5-1-1 = 3 places. "10" trims to "1", has no
                        // dot and gives 0. "10.0" trims to "10." and gives 0.
                        int n1 = s1.IndexOf('.');
                        int n2 = 0;
                        if (n1 > -1)
                            n2 = s1.Length - n1 - 1;
                        Config.ccmini.Add(s_contract.ToLower(), n2);
                    }
                    Config.MarketList = dt;
                    return;
                }
                if (cm1 == Command.m_gitchange)
                {
                    // Patches one position in place. It needs Config.git to hold the m_git reply
                    // with its id key; otherwise Find throws and the outer catch logs it.
                    GitChange gitchg = (GitChange)Funcoins.BytesToStuct(data, typeof(GitChange));
                    string findstr = gitchg.GitId.ToString();
                    DataRow row = Config.git.Rows.Find(findstr);
                    if (row != null)
                    {
                        // Num above zero updates the counts, and keyong becomes Num minus LockNum:
                        // Num 5 with LockNum 2 gives 3. price is updated only when MaPrice is
                        // nonzero. Num zero or below deletes the row.
                        if (gitchg.Num > 0)
                        {
                            row["num"] = gitchg.Num;
                            row["keyong"] = gitchg.Num - gitchg.LockNum;
                            row["lock_num"] = gitchg.LockNum;
                            if (gitchg.MaPrice != 0) { row["price"] = gitchg.MaPrice; }
                        }
                        else
                        {
                            row.Delete();
                        }
                    }
                    else
                    {
                        // An id not yet in Config.git is requested from the server by sending it
                        // with m_git.
                        Config.client.SendData(findstr, Command.m_git);
                    }
                    // Recolours and rebuilds the zs_num and zy_num text, because the counts shown
                    // in those cells may have changed.
                    setColor();
                    set_zyzs();
                    
                    return;
                }
                if (cm1 == Command.m_entrustchange)
                {
                    // Only the order id is used. It is sent back with m_entrust, and the reply
                    // goes through the m_entrust branch below, which rebinds dataGridView2 to the
                    // table it carries.
                    EntrstChange entrchg = (EntrstChange)Funcoins.BytesToStuct(data, typeof(EntrstChange));

                    Config.client.SendData(entrchg.EntrustId.ToString(), Command.m_entrust);
                    
                    return;
                }
                if (cm1 == Command.m_loit_profit_list)
                {
                    try
                    {
                        DataSet dt = Funcoins.RetrieveDataSet(data);
                        DataTable table = dt.Tables[0];
                        // Each incoming row replaces the order of its id, if there is one. entrust
                        // is null before the first m_entrust reply, which lands in this catch.
                        foreach (DataRow row in table.Rows)
                        {
                            if (entrust.Rows.Find(row["id"].ToString()) != null)
                            {
                                entrust.Rows.Find(row["id"].ToString()).Delete();
                            }
                            entrust.Rows.Add(row.ItemArray);
                        }
                        // Sorts on the hidden ids column, which is bound to id, in descending
                        // order and scrolls to the top, so the highest id is shown first. With no
                        // rows, setting the scroll index throws into this catch.
                        dataGridView2.Sort(dataGridView2.Columns["ids"], System.ComponentModel.ListSortDirection.Descending);
                        dataGridView2.FirstDisplayedScrollingRowIndex = 0;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());

                    }
                }
                // Replaces Config.git with the reply's table and rebinds dataGridView1 to it,
                // which drops any rows added by m_addgit or patched by m_gitchange.
                if (cm1 == Command.m_git)
                {
                    dataGridView1.AutoGenerateColumns = false;
                    DataSet dt = Funcoins.RetrieveDataSet(data);
                    Config.git = dt.Tables[0];

                    // Adds an empty git_path column to the reply's table.
                    Config.git.Columns.Add("git_path", typeof(string));
                    
                    // The id key is what Rows.Find relies on in m_gitchange and in every position
                    // handler.
                    Config.git.PrimaryKey = new DataColumn[] { Config.git.Columns["id"] };
                    dataGridView1.DataSource = Config.git;
                    try
                    {
                        // Clears the highlight the grid places on its current cell after binding,
                        // so no row looks selected until the user clicks one.
                        if (dataGridView1.CurrentCell != null) dataGridView1.CurrentCell.Selected = false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        Console.WriteLine(ex.Message.ToString());
                        Console.WriteLine(ex.StackTrace.ToString());
                    }
                    setColor();
                    set_zyzs();
                    return;
                    
                }
                if (cm1 == Command.m_addgit)
                {
                    // Ignored until Config.git exists. Rows are appended only when no row with the
                    // same id is present, so a repeated message adds nothing.
                    if (Config.git == null) { return; }
                    DataSet dt = Funcoins.RetrieveDataSet(data);
                    DataTable table = dt.Tables[0];
                    foreach (DataRow row in table.Rows)
                    {
                        // The filter compares id as written in the expression, so it relies on id
                        // being numeric text.
                        DataRow[] r = Config.git.Select("id=" + row["id"].ToString());
                        if (r.Length == 0) Config.git.Rows.Add(row.ItemArray);
                    }
                    setColor();
                    set_zyzs();
                    return;
                }
                if (cm1 == Command.m_entrust)
                {
                    dataGridView2.AutoGenerateColumns = false;
                    DataSet dt = Funcoins.RetrieveDataSet(data);
                    DataTable table = dt.Tables[0];
                    // Replaces the orders table. A RowFilter set by sizeBtn1 on the old table's
                    // view does not carry over to this table.
                    entrust = table;
                    entrust.PrimaryKey = new DataColumn[] { entrust.Columns["id"] };
                    dataGridView2.DataSource = entrust;
                    try
                    {
                        if (dataGridView2.CurrentCell != null) dataGridView2.CurrentCell.Selected = false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        Console.WriteLine(ex.Message.ToString());
                        Console.WriteLine(ex.StackTrace.ToString());
                    }
                    // Colours are set per cell, so they are reapplied after each rebinding.
                    set_entrust();
                }
                if (cm1 == Command.m_QUOTE)
                {
                    // Quotes are ignored until positions are loaded.
                    if (Config.git == null) { return; }
                    byte[] temdata = data;
                    MiniTapAPIQuoteWhole[] ntapq = null;
                    Funcoins.ByteToArray(temdata, ref ntapq);
                    if (ntapq != null)
                    {
                        try
                        {
                            // For each quote, scans every position and updates each one whose
                            // contract_no matches ContractNoId, so one quote can update several
                            // rows.
                            for (int index = 0; index < ntapq.Length; index++)
                            {
                                string ContractNoId = ntapq[index].ContractNoId;
                                for (int i = 0; i < Config.git.Rows.Count; i++)
                                {
                                    string ss = "";
                                    try
                                    {
                                        ss = Config.git.Rows[i]["contract_no"].ToString();
                                    }
                                    catch (Exception ex)
                                    {

                                        Console.WriteLine(ex.ToString());
                                        Console.WriteLine(ex.Message.ToString());
                                        Console.WriteLine(ex.StackTrace.ToString());
                                        // A row whose contract_no cannot be read is skipped, and
                                        // the scan continues with the next row.
                                        continue;
                                    }
                                    if (ss == ContractNoId)
                                    {
                                        // The row's multiplier is used unless Config.Multiplier
                                        // has an entry for the row's market_id, which then
                                        // replaces it.
                                        double mult = Convert.ToDouble(Config.git.Rows[i]["multiplier"]);
                                        int i1 = Convert.ToInt32(Config.git.Rows[i]["market_id"]);
                                        //设置合约乘数为市场乘数
                                        if(Config.Multiplier.ContainsKey(i1))
                                        mult = Config.Multiplier[i1];
                                        // A path of 1 values the position at the ask; any other
                                        // path uses the bid.
                                        int flag = Convert.ToInt32(Config.git.Rows[i]["path"].ToString());
                                        double closeprice = ntapq[index].QBidPrice;
                                        if (flag == 1) closeprice = ntapq[index].QAskPrice;
                                        // A price below 0.001 counts as missing: the last price is
                                        // used, then the previous close.
                                        if (closeprice < 0.001) closeprice = ntapq[index].QLastPrice;
                                        if (closeprice < 0.001) closeprice = ntapq[index].QPreClosingPrice;
                                        // Profit is (price now − open price) × multiplier × num,
                                        // negated for path 1. Path 0 with open price 100, bid 102,
                                        // multiplier 10 and num 3 gives 60. With ask 102, path 1
                                        // gives −60.
                                        double y = (closeprice - Convert.ToDouble(Config.git.Rows[i]["price"])) * mult *
                                                   Convert.ToDouble(Config.git.Rows[i]["num"]);
                                        if (flag == 1) y = -y;
                                        // yk holds the amount followed by the currency name, and
                                        // setColor parses the leading number back. yk_usd divides
                                        // by exchange_usd: 60 / 6.5 gives "9.23USD".
                                        Config.git.Rows[i]["yk"] = y.ToString("0.00") + Config.git.Rows[i]["name"].ToString();
                                        Config.git.Rows[i]["yk_usd"] = (y / Convert.ToDouble(Config.git.Rows[i]["exchange_usd"])).ToString("0.00") + "USD";
                                        Config.git.Rows[i]["new_price"] = closeprice;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                            Console.WriteLine(ex.ToString());
                            Console.WriteLine(ex.Message.ToString());
                            Console.WriteLine(ex.StackTrace.ToString());
                        }
                        // Runs once per quote message, after all rows are updated, not once per
                        // matching row.
                        set_zyzs();
                    }
                }
                // Recolours positions after each branch that did not return earlier.
                setColor();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Reads the translated text shown in the cells, so the comparisons use GetText with the
        /// same source strings the server's values are matched against.
        /// </summary>
        private void set_entrust()
        {
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                //设置买卖颜色
                if (dataGridView2.Rows[i].Cells["mm"].Value.ToString() == GetText("买"))
                {
                    dataGridView2.Rows[i].Cells["mm"].Style.ForeColor = Color.Red;
                }
                else
                {
                    dataGridView2.Rows[i].Cells["mm"].Style.ForeColor = Color.Green;
                }
                // Text equal to the translated 平仓 is dark magenta; any other text goes back to the
                // grid's default colour.
                if (dataGridView2.Rows[i].Cells["open_close"].Value.ToString() == GetText("平仓"))
                {
                    dataGridView2.Rows[i].Cells["open_close"].Style.ForeColor = Color.DarkMagenta;
                }
                else
                {
                    dataGridView2.Rows[i].Cells["open_close"].Style.ForeColor = Color.Empty;
                }
            }
        }
        public void set_zyzs()
        {
            // Maps contract_no to market_id from Config.ContrctList. When that list is null the
            // map stays empty and every position is skipped below.
            SortedList<string, int> temp_src = new SortedList<string, int>();
            if (Config.ContrctList != null)
            {
                
                for (int k = 0; k < Config.ContrctList.Rows.Count; k++)
                {
                      string s_contract=  Config.ContrctList.Rows[k]["contract_no"].ToString();
                      string s_market_id = Config.ContrctList.Rows[k]["market_id"].ToString();
                      // A contract_no listed twice makes SortedList.Add throw, and the exception
                      // leaves this method before any cell is filled.
                      temp_src.Add(s_contract, Convert.ToInt32(s_market_id));
                }
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string s1 = "";
                string s2 = "";
                string s_contract2 = dataGridView1.Rows[i].Cells["contract_no"].Value.ToString();
                // Positions whose contract is not in the map keep whatever text their zs_num and
                // zy_num cells already hold.
                if (!temp_src.ContainsKey(s_contract2))
                { 
                    continue; 
                }
                string s_git_id = dataGridView1.Rows[i].Cells["id"].Value.ToString();
                if (Cond != null)
                {
                    // Takes the first Cond row with c_start 1, c_mode 2 and c_checkmode1 equal to
                    // this position's id.
                    DataRow[] rowss = Cond.Select("c_start=1 and c_mode=2 and  c_checkmode1='" + s_git_id + "'");
                    if (rowss.Length > 0)
                    {
                        // A price is shown only if above 0.01, as "[price/num]": c_price1 "95"
                        // with c_num 2 gives "[95/2]" in s1. c_price2 fills s2 the same way.
                        string temp = rowss[0]["c_price1"].ToString();
                        if (temp.Length > 0)
                        {
                            double pp= Convert.ToDouble( temp);
                            if (pp>0.01)                            
                              s1 = "["+temp+"/"+ rowss[0]["c_num"].ToString()+ "]";
                        }
                        temp = rowss[0]["c_price2"].ToString();
                        if (temp.Length > 0)
                        {
                            double pp1 = Convert.ToDouble(temp);
                            if (pp1 > 0.01)
                                s2 = "[" + temp + "/"+ rowss[0]["c_num"].ToString()+ "]";
                        }
                    }
                }
                string fx1 = dataGridView1.Rows[i].Cells["fx"].Value.ToString();
                // A matching Config.zyzs row replaces what Cond supplied: any non-empty price_k
                // goes to s1 and price_y to s2, with no 0.01 threshold.
                DataRow[] rows = Config.zyzs.Select("git_id='" + dataGridView1.Rows[i].Cells["id"].Value.ToString() + "'");
                if (rows != null)
                {
                    if (rows.Length > 0)
                    {
                        string temp = rows[0]["price_k"].ToString();
                        if (temp.Length > 0)
                            s1 = "[" + temp + "/" + rows[0]["num"].ToString() + "]";
                        temp = rows[0]["price_y"].ToString();
                        if (temp.Length > 0)
                            s2 = "[" +temp + "/" + rows[0]["num"].ToString() + "]";
                    }
                }
                // The market id found through the contract selects the point entries appended
                // below.
                int pid = temp_src[s_contract2];
                //点数止损
                if (Config.WinPoint.ContainsKey(pid))
                {
                    // A point entry is joined to existing text with "-". s2 "[105/2]" with
                    // WinPoint 10 becomes "[105/2]-[10" followed by GetText("点]").
                    if (s2 != "") s2 += "-";
                    s2 += "[" + Config.WinPoint[pid].ToString() + GetText("点]");
                }
                if (Config.LostPoint.ContainsKey(pid))
                {
                    if (s1 != "") s1 += "-";
                    s1 += "[" + Config.LostPoint[pid].ToString() + GetText("点]");
                }
                // zs_num and zy_num have no DataPropertyName, so their text lives only in the grid
                // cells and has to be rebuilt after data changes.
                dataGridView1.Rows[i].Cells["zs_num"].Value = s1;
                dataGridView1.Rows[i].Cells["zy_num"].Value = s2;
            }
        }
        private void setColor()
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Parses the amount at the head of yk, before its currency name, whatever the
                    // currency.
                    double yk = Convert.ToDouble(System.Text.RegularExpressions.Regex.Match(dataGridView1.Rows[i].Cells["yk"].Value.ToString(), @"^-?[\d.,]+").Value);
                    //设置买卖颜色
                    if (dataGridView1.Rows[i].Cells["fx"].Value.ToString() == GetText("买"))
                    {
                        dataGridView1.Rows[i].Cells["fx"].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells["fx"].Style.ForeColor = Color.Green;
                    }
                    // Profit above zero colours both profit cells red; zero or a loss colours them
                    // green.
                    if (yk > 0)
                    {
                        dataGridView1.Rows[i].Cells["yk"].Style.ForeColor = Color.Red;
                        dataGridView1.Rows[i].Cells["yk_usd"].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells["yk_usd"].Style.ForeColor = Color.Green;
                        dataGridView1.Rows[i].Cells["yk"].Style.ForeColor = Color.Green;
                    }
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }


        /// <summary>
        /// Exports the positions grid through ExportToSvc to the file name the user picks.
        /// </summary>
        private void garratixBtn5_Click(object sender, EventArgs e)
        {
            //客户端导出
            saveFileDialog1.Filter = "All Files(*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            // CheckFileExists false lets the user type a name for a file that does not exist yet.
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
               ExportToSvc(dataGridView1,saveFileDialog1.FileName.ToString());
            }
        }


        /// <summary>
        /// Opens AutoCond for the selected position. It is attached to wl_btn and wl_item, and does
        /// nothing when no row is selected or the id is no longer in Config.git.
        /// </summary>
        private void garratixBtn8_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows == null) return;
            if (dataGridView1.SelectedRows.Count == 0) return;
            string s = dataGridView1.SelectedRows[0].Cells["id"].Value.ToString();
            DataRow row = Config.git.Rows.Find(s);

            if (row == null) return;
            AutoCond ac = new AutoCond(s);
            ac.ShowDialog();
            ac.Dispose();
            // Refreshes the zs_num and zy_num text after the dialog closes, so changes made in it
            // show up.
            set_zyzs();
        }

        private void garratixBtn9_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "All Files(*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                
                ExportToSvc(dataGridView2, saveFileDialog1.FileName.ToString());
            }
        }
        /// <summary>
        /// Cancels the selected order. With no selection, SelectedRows[0] throws into the catch and
        /// nothing is sent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                //撤单
               string ss = dataGridView2.SelectedRows[0].Cells["ids"].Value.ToString();
               
                ClearOrder cp = new ClearOrder();
                cp.Id = Convert.ToInt32(ss);
                Config.client.SendData(cp, Command.m_loit_profit_delete);
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Sends an offsetting market order for the selected position, on the opposite side: path 0
        /// sends Sell, any other path sends Buy.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                //快捷平仓

                string s = dataGridView1.SelectedRows[0].Cells["id"].Value.ToString();
                DataRow dr = Config.git.Rows.Find(s);
                Order p = new Order();
                p.GitId = Convert.ToInt32(s);
                p.ContractNoId = Config.git.Rows.Find(s)["contract_no"].ToString();
                p.Flag = TrdeFlag.OffSet;
                p.Path = Convert.ToInt32(dr["path"]) == 0 ? TrdePath.Sell : TrdePath.Buy;
                p.Type = PriceType.Market;
                // Closes only the unlocked quantity: num 5 with lock_num 2 sends 3. Nothing is
                // sent when the result is zero or less.
                p.Num = Convert.ToInt32(dr["num"]) - Convert.ToInt32(dr["lock_num"]);
                if (p.Num > 0)
                {
                    // Trims the saved Config.zyzs entries before the order goes out, so they cover
                    // no more than what remains.
                    Setzyzs(p.GitId.ToString(), ((int)p.Path).ToString(), p.Num);
                    Config.client.SendData(p, Command.m_EVENTORDERS);
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }

        }
        /// <summary>
        /// Shrinks the saved Config.zyzs entries of a position so they never exceed what is left
        /// after closing pc_num. path arrives as the order's path number and is flipped between "0"
        /// and "1"; any other value becomes "0".
        /// </summary>
        private  void Setzyzs(string git_id, string path, int pc_num)
        {
            path = (path == "0" ? "1" : "0");

            DataRow[] r = Config.zyzs.Select("git_id='" + git_id + "' and path=" + path);
            DataRow[] rs = Config.git.Select("id=" + git_id);
            int ss = 0;
            // Throws when git_id is not in Config.git; each caller catches this, and its order is
            // then not sent.
            int gs = Convert.ToInt32(rs[0]["num"]);
            foreach (DataRow dr in r)
            {
                ss += Convert.ToInt32(dr["num"]);
            }
            // Example: num 10, entries 4 and 3 (total 7), closing 6. Remaining 4 is at most 7, so
            // jj = 6 − 3 = 3. The first entry shrinks to 1, giving 1 + 3 = 4. Closing 2 leaves 8 >
            // 7, and nothing changes.
            if (gs - pc_num <= ss)
            {
                int jj = pc_num - (gs - ss);
                foreach (DataRow dr in r)
                {
                    if (jj <= 0) break;
                    int jj2 = Convert.ToInt32(dr["num"]);
                    // Entries are used in table order: whole entries are removed while they fit
                    // within jj, and the first larger one is reduced by the remainder.
                    if (jj2 <= jj)
                    {
                        Config.zyzs.Rows.Remove(dr);
                        jj = jj - jj2;
                    }
                    else
                    {
                        int ss2 = Config.zyzs.Rows.IndexOf(dr);
                        Config.zyzs.Rows[ss2]["num"] = jj2 - jj;
                        jj = 0;
                    }
                }
                // Commits the edits and saves the table, so the trimmed entries persist, then
                // rebuilds the grid text.
                Config.zyzs.AcceptChanges();
                Funcoins.SaveDataTable(Config.zyzs, "zyzs.xml");
                set_zyzs();
            }
        }

        /// <summary>
        /// Like quick close, but the quantity is keyong and the command is m_EVENTORDERS_FS.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //快捷反手
            try
            {
                string s = dataGridView1.SelectedRows[0].Cells["id"].Value.ToString();
                Order p = new Order();
                p.GitId = Convert.ToInt32(Config.git.Rows.Find(s)["id"]);
                p.ContractNoId = Config.git.Rows.Find(s)["contract_no"].ToString();
                p.Flag = TrdeFlag.OffSet;
                p.Path = Convert.ToInt32(Config.git.Rows.Find(s)["path"]) == 0 ? TrdePath.Sell : TrdePath.Buy;
                p.Type = PriceType.Market;
                p.Num = Convert.ToInt32(Config.git.Rows.Find(s)["keyong"]);
                if (p.Num > 0)
                {
                    Setzyzs(p.GitId.ToString(), ((int)p.Path).ToString(), p.Num);
                    Config.client.SendData(p, Command.m_EVENTORDERS_FS);
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }



        }

        /// <summary>
        /// Sends a Deposit order on the opposite side for the keyong quantity, using the same path
        /// flip as the close handlers.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            try
            {
                //锁仓
                string s = dataGridView1.SelectedRows[0].Cells["id"].Value.ToString();
                DataRow dr = Config.git.Rows.Find(s);
                Order p = new Order();
                p.GitId = Convert.ToInt32(s);
                p.ContractNoId = Config.git.Rows.Find(s)["contract_no"].ToString();
                p.Flag = TrdeFlag.Deposit;
                p.Path = Convert.ToInt32(dr["path"]) == 0 ? TrdePath.Sell : TrdePath.Buy;
                p.Type = PriceType.Market;
                p.Num = Convert.ToInt32(dr["keyong"]);
                if (p.Num > 0)
                {
                    Setzyzs(p.GitId.ToString(), ((int)p.Path).ToString(), p.Num);
                    Config.client.SendData(p, Command.m_EVENTORDERS);
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                // Iterates a copy of the view taken before sending, so incoming changes to
                // Config.git cannot shift the loop. The copy follows the view's current sort
                // order.
                DataTable gittem = Config.git.DefaultView.ToTable();
                //全部平仓
                for (int i = 0; i < gittem.Rows.Count; i++)
                {
                    Order p = new Order();
                    p.GitId = Convert.ToInt32(gittem.Rows[i]["id"]);
                    p.ContractNoId = gittem.Rows[i]["contract_no"].ToString();
                    p.Flag = TrdeFlag.OffSet;
                    p.Path = Convert.ToInt32(gittem.Rows[i]["path"]) == 0 ? TrdePath.Sell : TrdePath.Buy;
                    p.Type = PriceType.Market;
                    // Each row closes num − lock_num; rows with nothing free are skipped. The
                    // first exception stops the remaining rows.
                    p.Num = Convert.ToInt32(gittem.Rows[i]["num"]) - Convert.ToInt32(gittem.Rows[i]["lock_num"]);
                    if (p.Num > 0)
                    {
                       Setzyzs(p.GitId.ToString(), ((int)p.Path).ToString(), p.Num);
                        Config.client.SendData(p, Command.m_EVENTORDERS);
                        // Pauses 20 ms between orders on the UI thread, so a long list blocks the
                        // form for that time.
                        Thread.Sleep(20);
                    }
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }



        }

        private void button8_Click(object sender, EventArgs e)
        {
           
            try
            {
                // Uses entrust's view, so while sizeBtn1's filter is set only the filtered orders
                // are considered.
                DataTable gittem = entrust.DefaultView.ToTable();
                for (int i = 0; i < gittem.Rows.Count; i++)
                {

                    // Cancels an order only when sta is not "2" and fewer were filled than
                    // ordered: num 5 with clienh_num 5 is skipped, num 5 with clienh_num 2 is
                    // cancelled.
                    if (gittem.Rows[i]["sta"].ToString() != "2")
                    {
                        int s1 = Convert.ToInt32(gittem.Rows[i]["num"]);
                        int s2 = Convert.ToInt32(gittem.Rows[i]["clienh_num"]);
                        if (s1 > s2)
                        {
                            ClearOrder cp = new ClearOrder();
                            cp.Id = Convert.ToInt32(gittem.Rows[i]["id"]);
                            Config.client.SendData(cp, Command.m_loit_profit_delete);
                            Thread.Sleep(10);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        public override string[] CommandName
        {
            get
            {
                // Commands delivered to RecvDatas for this form. m_gitupdate is listed but has no
                // branch of its own, so it only reaches the final setColor.
                string[] s = { Command.m_addgit.ToString(), Command.m_ContrctList.ToString(), Command.m_loit_profit_list.ToString(),
                               Command.m_entrust.ToString(),Command.m_gitupdate.ToString(),Command.m_gitchange.ToString(),Command.m_git.ToString(),
                               Command.m_conand.ToString(),Command.m_info.ToString(),Command.m_QUOTE.ToString(),
                                Command.m_entrustchange.ToString()
                };
                return s;
            }
        }

        private void sizeBtn1_BtnBtnCkick()
        {
            try
            {
                CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[dataGridView2.DataSource];
                // Mono refuses to hide that row even while binding is suspended, so the view itself
                // first leaves out the other orders; its rows are new and are coloured again below.
                entrust.DefaultView.RowFilter = "e_sta in ('" + GetText("未成交") + "','" + GetText("部分成交") + "')";
                // Row visibility is changed with binding suspended; the check below compares the
                // zt cell, bound to e_sta, with the same two translated states as the filter.
                currencyManager1.SuspendBinding();

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    string str = dataGridView2.Rows[i].Cells["zt"].Value.ToString();

                    if (str != GetText("未成交") && str != GetText("部分成交"))
                    {
                        dataGridView2.Rows[i].Visible = false;
                    }


                }

                // Binding resumes before recolouring, because the filtered view produces new rows
                // with default styles.
                currencyManager1.ResumeBinding();
                set_entrust();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());

            }
        }

        /// <summary>
        /// Clears the view filter and shows every row again; the same suspend, resume and recolour
        /// order applies.
        /// </summary>
        private void sizeBtn1_TopBtnCkick()
        {
            try
            {
                entrust.DefaultView.RowFilter = "";
                CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[dataGridView2.DataSource];
                currencyManager1.SuspendBinding();

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {

                    dataGridView2.Rows[i].Visible = true;

                }

                currencyManager1.ResumeBinding();
                set_entrust();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }

        }

        /// <summary>
        /// A click on the header or the empty area below the rows deselects the selected row.
        /// Handlers that read SelectedRows[0] then find nothing and act on no row.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {

            if (GetRowIndexAt(e.Y) == -1)
            {
                try
                {
                    if (dataGridView1.SelectedRows != null)
                        if (dataGridView1.SelectedRows.Count > 0)
                            dataGridView1.SelectedRows[0].Selected = false;
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex.ToString());
                    Console.WriteLine(ex.Message.ToString());
                    Console.WriteLine(ex.StackTrace.ToString());
                }
            }
        }

        /// <summary>
        /// Re-requests positions and orders; both context menus use this handler, and the replies
        /// rebuild both grids.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Config.client.SendData("0", Command.m_git);
            Config.client.SendData("0", Command.m_entrust);
        }

        /// <summary>
        /// The menu forwarders pass null EventArgs; the handlers they call do not read them.
        /// </summary>
        private void 撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button1_Click(this, null);
        }

        private void 全部撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button8_Click(this, null);
        }

        private void 快捷平仓ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button2_Click(this, null);
        }

        private void 快捷反手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button3_Click(this, null);
        }

        private void 快捷锁仓ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button4_Click(this, null);
        }

        private void 止盈止损ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 条件单 item opens the owner's handler, not a dialog of this form.
            main.garratixBtn5_Click(null, null);
        }

        private void trde_main_Load(object sender, EventArgs e)
        {
            // Requests the list with argument "1"; the reply builds Config.ccmini and
            // Config.MarketList.
            Config.client.SendData("1", Command.m_ContrctList);
            // Config.WinLost shows or hides the button, its spacer and its menu item together.
            wl_btn.Visible = Config.WinLost;
            wl_sp.Visible = Config.WinLost;
            wl_item.Visible = Config.WinLost;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try 
	        {
                // Mono raises CellClick before the clicked row is selected, so the row comes from e.
                string s = dataGridView1.Rows[e.RowIndex].Cells["id"].Value.ToString();
                // A header click gives RowIndex −1, which makes Rows throw into the catch, so Kc
                // is not called.
                main.Kc(s);
	        }
	        catch (Exception ex)
	        {
		        Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
	        }
        }

        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            // Sorting recreates the rows, and the per-cell colours are set again.
            setColor();
        }

        /// <summary>
        /// Attached to both CellContentDoubleClick and CellDoubleClick, and uses the selected row,
        /// not the row in e.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string s = dataGridView1.SelectedRows[0].Cells["id"].Value.ToString();
                main.Pc(s);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine(ex.Message.ToString());
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        private void garratixBtn10_Click(object sender, EventArgs e)
        {
            // Id stays below 1 until an m_info reply has filled Config.UserInfo; until then the
            // button does nothing.
            if (Config.UserInfo.Id < 1) return;
            UserSet us = new UserSet(Config.UserInfo.Id);
            // Owned by the top-level form, so the dialog stays above it.
            us.Owner = (Form)TopLevelControl;
            us.ShowDialog();
            us.Dispose();
        }

        private void dataGridView2_Sorted(object sender, EventArgs e)
        {
            set_entrust();
        }

        private void trde_main_Shown(object sender, EventArgs e)
        {
            // Repeats the constructor's split now that the form has its shown height.
            panel1.Height = this.Height / 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. In dataGridView1, fx shows column dk, while zs_num and zy_num are
        /// unbound. In dataGridView2, mm shows e_path, open_close shows e_open_close, zt shows
        /// e_sta and ids shows id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(trde_main));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new Dgv();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contract_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyong = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lock_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.new_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yk_usd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zs_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zy_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exchange_usd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.china_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快捷平仓ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快捷反手ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.快捷锁仓ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.止盈止损ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wl_item = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.garratixBtn10 = new GarratixBtn();
            this.wl_sp = new System.Windows.Forms.Panel();
            this.wl_btn = new GarratixBtn();
            this.garratixBtn5 = new GarratixBtn();
            this.garratixBtn4 = new GarratixBtn();
            this.garratixBtn3 = new GarratixBtn();
            this.garratixBtn2 = new GarratixBtn();
            this.garratixBtn1 = new GarratixBtn();
            this.button7 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new LabelEx();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView2 = new Dgv();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ids = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.open_close = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.garratixBtn9 = new GarratixBtn();
            this.garratixBtn7 = new GarratixBtn();
            this.garratixBtn6 = new GarratixBtn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.sizeBtn1 = new SizeBtn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 178);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.contract_no,
            this.fx,
            this.name,
            this.num,
            this.keyong,
            this.lock_num,
            this.price,
            this.new_price,
            this.yk,
            this.yk_usd,
            this.zs_num,
            this.zy_num,
            this.exchange_usd,
            this.china_name});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Silver;
            this.dataGridView1.Location = new System.Drawing.Point(28, 25);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(966, 153);
            this.dataGridView1.TabIndex = 32;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // contract_no
            // 
            this.contract_no.DataPropertyName = "contract_no";
            dataGridViewCellStyle4.Format = "N2";
            this.contract_no.DefaultCellStyle = dataGridViewCellStyle4;
            this.contract_no.HeaderText = "合约";
            this.contract_no.Name = "contract_no";
            this.contract_no.ReadOnly = true;
            // 
            // fx
            // 
            this.fx.DataPropertyName = "dk";
            this.fx.HeaderText = "方向";
            this.fx.Name = "fx";
            this.fx.ReadOnly = true;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "币种";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // num
            // 
            this.num.DataPropertyName = "num";
            this.num.HeaderText = "持仓";
            this.num.Name = "num";
            this.num.ReadOnly = true;
            // 
            // keyong
            // 
            this.keyong.DataPropertyName = "keyong";
            this.keyong.HeaderText = "可用";
            this.keyong.Name = "keyong";
            this.keyong.ReadOnly = true;
            // 
            // lock_num
            // 
            this.lock_num.DataPropertyName = "lock_num";
            this.lock_num.HeaderText = "冻结";
            this.lock_num.Name = "lock_num";
            this.lock_num.ReadOnly = true;
            this.lock_num.Visible = false;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle5.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle5;
            this.price.HeaderText = "开仓均价";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            // 
            // new_price
            // 
            this.new_price.DataPropertyName = "new_price";
            this.new_price.HeaderText = "最新";
            this.new_price.Name = "new_price";
            this.new_price.ReadOnly = true;
            this.new_price.Visible = false;
            // 
            // yk
            // 
            this.yk.DataPropertyName = "yk";
            dataGridViewCellStyle6.Format = "C2";
            dataGridViewCellStyle6.NullValue = null;
            this.yk.DefaultCellStyle = dataGridViewCellStyle6;
            this.yk.HeaderText = "浮动盈亏";
            this.yk.Name = "yk";
            this.yk.ReadOnly = true;
            // 
            // yk_usd
            // 
            this.yk_usd.DataPropertyName = "yk_usd";
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = null;
            this.yk_usd.DefaultCellStyle = dataGridViewCellStyle7;
            this.yk_usd.HeaderText = "浮动盈亏(USD)";
            this.yk_usd.Name = "yk_usd";
            this.yk_usd.ReadOnly = true;
            // 
            // zs_num
            // 
            this.zs_num.HeaderText = "止损/数量";
            this.zs_num.Name = "zs_num";
            this.zs_num.ReadOnly = true;
            // 
            // zy_num
            // 
            this.zy_num.HeaderText = "止盈/数量";
            this.zy_num.Name = "zy_num";
            this.zy_num.ReadOnly = true;
            // 
            // exchange_usd
            // 
            this.exchange_usd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.exchange_usd.DataPropertyName = "exchange_usd";
            this.exchange_usd.HeaderText = "兑USD汇率";
            this.exchange_usd.Name = "exchange_usd";
            this.exchange_usd.ReadOnly = true;
            this.exchange_usd.Width = 66;
            // 
            // china_name
            // 
            this.china_name.DataPropertyName = "china_name";
            this.china_name.HeaderText = "名称";
            this.china_name.Name = "china_name";
            this.china_name.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.快捷平仓ToolStripMenuItem,
            this.快捷反手ToolStripMenuItem,
            this.快捷锁仓ToolStripMenuItem,
            this.止盈止损ToolStripMenuItem,
            this.wl_item});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 136);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 快捷平仓ToolStripMenuItem
            // 
            this.快捷平仓ToolStripMenuItem.Name = "快捷平仓ToolStripMenuItem";
            this.快捷平仓ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.快捷平仓ToolStripMenuItem.Text = "快捷平仓";
            this.快捷平仓ToolStripMenuItem.Click += new System.EventHandler(this.快捷平仓ToolStripMenuItem_Click);
            // 
            // 快捷反手ToolStripMenuItem
            // 
            this.快捷反手ToolStripMenuItem.Name = "快捷反手ToolStripMenuItem";
            this.快捷反手ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.快捷反手ToolStripMenuItem.Text = "快捷反手";
            this.快捷反手ToolStripMenuItem.Click += new System.EventHandler(this.快捷反手ToolStripMenuItem_Click);
            // 
            // 快捷锁仓ToolStripMenuItem
            // 
            this.快捷锁仓ToolStripMenuItem.Name = "快捷锁仓ToolStripMenuItem";
            this.快捷锁仓ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.快捷锁仓ToolStripMenuItem.Text = "快捷锁仓";
            this.快捷锁仓ToolStripMenuItem.Click += new System.EventHandler(this.快捷锁仓ToolStripMenuItem_Click);
            // 
            // 止盈止损ToolStripMenuItem
            // 
            this.止盈止损ToolStripMenuItem.Name = "止盈止损ToolStripMenuItem";
            this.止盈止损ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.止盈止损ToolStripMenuItem.Text = "条件单";
            this.止盈止损ToolStripMenuItem.Click += new System.EventHandler(this.止盈止损ToolStripMenuItem_Click);
            // 
            // wl_item
            // 
            this.wl_item.Name = "wl_item";
            this.wl_item.Size = new System.Drawing.Size(124, 22);
            this.wl_item.Text = "止损止盈";
            this.wl_item.Click += new System.EventHandler(this.garratixBtn8_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.garratixBtn5);
            this.panel4.Controls.Add(this.garratixBtn4);
            this.panel4.Controls.Add(this.garratixBtn3);
            this.panel4.Controls.Add(this.garratixBtn2);
            this.panel4.Controls.Add(this.garratixBtn1);
            this.panel4.Controls.Add(this.button7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(28, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(966, 25);
            this.panel4.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.garratixBtn10);
            this.panel7.Controls.Add(this.wl_sp);
            this.panel7.Controls.Add(this.wl_btn);
            this.panel7.Location = new System.Drawing.Point(308, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(181, 18);
            this.panel7.TabIndex = 37;
            // 
            // garratixBtn10
            // 
            this.garratixBtn10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn10.BackgroundImage")));
            this.garratixBtn10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.garratixBtn10.BtnText = "自动止损止盈";
            this.garratixBtn10.Dock = System.Windows.Forms.DockStyle.Left;
            this.garratixBtn10.Location = new System.Drawing.Point(77, 0);
            this.garratixBtn10.Name = "garratixBtn10";
            this.garratixBtn10.Size = new System.Drawing.Size(95, 18);
            this.garratixBtn10.TabIndex = 35;
            this.garratixBtn10.Click += new System.EventHandler(this.garratixBtn10_Click);
            // 
            // wl_sp
            // 
            this.wl_sp.Dock = System.Windows.Forms.DockStyle.Left;
            this.wl_sp.Location = new System.Drawing.Point(69, 0);
            this.wl_sp.Name = "wl_sp";
            this.wl_sp.Size = new System.Drawing.Size(8, 18);
            this.wl_sp.TabIndex = 37;
            // 
            // wl_btn
            // 
            this.wl_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wl_btn.BackgroundImage")));
            this.wl_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wl_btn.BtnText = "止损止盈";
            this.wl_btn.Dock = System.Windows.Forms.DockStyle.Left;
            this.wl_btn.Location = new System.Drawing.Point(0, 0);
            this.wl_btn.Name = "wl_btn";
            this.wl_btn.Size = new System.Drawing.Size(69, 18);
            this.wl_btn.TabIndex = 36;
            this.wl_btn.Click += new System.EventHandler(this.garratixBtn8_Click);
            // 
            // garratixBtn5
            // 
            this.garratixBtn5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.garratixBtn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn5.BackgroundImage")));
            this.garratixBtn5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.garratixBtn5.BtnText = "导出";
            this.garratixBtn5.Location = new System.Drawing.Point(915, 3);
            this.garratixBtn5.Name = "garratixBtn5";
            this.garratixBtn5.Size = new System.Drawing.Size(48, 18);
            this.garratixBtn5.TabIndex = 33;
            this.garratixBtn5.Click += new System.EventHandler(this.garratixBtn5_Click);
            // 
            // garratixBtn4
            // 
            this.garratixBtn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn4.BackgroundImage")));
            this.garratixBtn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn4.BtnText = "快捷锁仓";
            this.garratixBtn4.Location = new System.Drawing.Point(233, 3);
            this.garratixBtn4.Name = "garratixBtn4";
            this.garratixBtn4.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn4.TabIndex = 33;
            this.garratixBtn4.Click += new System.EventHandler(this.button4_Click);
            // 
            // garratixBtn3
            // 
            this.garratixBtn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn3.BackgroundImage")));
            this.garratixBtn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn3.BtnText = "快捷反手";
            this.garratixBtn3.Location = new System.Drawing.Point(158, 3);
            this.garratixBtn3.Name = "garratixBtn3";
            this.garratixBtn3.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn3.TabIndex = 33;
            this.garratixBtn3.Click += new System.EventHandler(this.button3_Click);
            // 
            // garratixBtn2
            // 
            this.garratixBtn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn2.BackgroundImage")));
            this.garratixBtn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn2.BtnText = "快捷平仓";
            this.garratixBtn2.Location = new System.Drawing.Point(83, 3);
            this.garratixBtn2.Name = "garratixBtn2";
            this.garratixBtn2.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn2.TabIndex = 33;
            this.garratixBtn2.Click += new System.EventHandler(this.button2_Click);
            // 
            // garratixBtn1
            // 
            this.garratixBtn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn1.BackgroundImage")));
            this.garratixBtn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn1.BtnText = "全部平仓";
            this.garratixBtn1.Location = new System.Drawing.Point(8, 3);
            this.garratixBtn1.Name = "garratixBtn1";
            this.garratixBtn1.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn1.TabIndex = 33;
            this.garratixBtn1.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("宋体", 9F);
            this.button7.Location = new System.Drawing.Point(53, -186);
            this.button7.Margin = new System.Windows.Forms.Padding(0);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(79, 24);
            this.button7.TabIndex = 5;
            this.button7.Text = "快捷平仓";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(28, 178);
            this.panel3.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.B_Text = "持仓";
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 178);
            this.label1.TabIndex = 0;
            this.label1.UcDirection = LabelEx.TextDirection.East_270;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 178);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(994, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView2);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(994, 207);
            this.panel2.TabIndex = 2;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.ids,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn5,
            this.Column7,
            this.dataGridViewTextBoxColumn6,
            this.Column1,
            this.mm,
            this.open_close,
            this.Column2,
            this.Column3,
            this.zt,
            this.dataGridViewTextBoxColumn4});
            this.dataGridView2.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = System.Drawing.Color.Silver;
            this.dataGridView2.Location = new System.Drawing.Point(28, 25);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView2.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(966, 182);
            this.dataGridView2.TabIndex = 29;
            this.dataGridView2.Sorted += new System.EventHandler(this.dataGridView2_Sorted);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "creat_time";
            dataGridViewCellStyle10.Format = "G";
            dataGridViewCellStyle10.NullValue = null;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn9.HeaderText = "委托时间";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 120;
            // 
            // ids
            // 
            this.ids.DataPropertyName = "id";
            this.ids.HeaderText = "ID";
            this.ids.Name = "ids";
            this.ids.ReadOnly = true;
            this.ids.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "contract_no";
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn3.HeaderText = "合约";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "num";
            this.dataGridViewTextBoxColumn5.HeaderText = "委托数量";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "clienh_num";
            this.Column7.HeaderText = "已成";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "price";
            this.dataGridViewTextBoxColumn6.HeaderText = "委托价格";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "openprice";
            this.Column1.HeaderText = "开仓价格";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // mm
            // 
            this.mm.DataPropertyName = "e_path";
            this.mm.HeaderText = "买/卖";
            this.mm.Name = "mm";
            this.mm.ReadOnly = true;
            // 
            // open_close
            // 
            this.open_close.DataPropertyName = "e_open_close";
            this.open_close.HeaderText = "开/平";
            this.open_close.Name = "open_close";
            this.open_close.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "e_tradetype";
            this.Column2.HeaderText = "市/限";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "e_ordertype";
            this.Column3.HeaderText = "下单";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // zt
            // 
            this.zt.DataPropertyName = "e_sta";
            this.zt.HeaderText = "状态";
            this.zt.Name = "zt";
            this.zt.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "china_name";
            this.dataGridViewTextBoxColumn4.HeaderText = "名称";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem1,
            this.撤单ToolStripMenuItem,
            this.全部撤单ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 70);
            // 
            // 刷新ToolStripMenuItem1
            // 
            this.刷新ToolStripMenuItem1.Name = "刷新ToolStripMenuItem1";
            this.刷新ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.刷新ToolStripMenuItem1.Text = "刷新";
            this.刷新ToolStripMenuItem1.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 撤单ToolStripMenuItem
            // 
            this.撤单ToolStripMenuItem.Name = "撤单ToolStripMenuItem";
            this.撤单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.撤单ToolStripMenuItem.Text = "撤单";
            this.撤单ToolStripMenuItem.Click += new System.EventHandler(this.撤单ToolStripMenuItem_Click);
            // 
            // 全部撤单ToolStripMenuItem
            // 
            this.全部撤单ToolStripMenuItem.Name = "全部撤单ToolStripMenuItem";
            this.全部撤单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全部撤单ToolStripMenuItem.Text = "全部撤单";
            this.全部撤单ToolStripMenuItem.Click += new System.EventHandler(this.全部撤单ToolStripMenuItem_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.garratixBtn9);
            this.panel6.Controls.Add(this.garratixBtn7);
            this.panel6.Controls.Add(this.garratixBtn6);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(28, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(966, 25);
            this.panel6.TabIndex = 1;
            // 
            // garratixBtn9
            // 
            this.garratixBtn9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.garratixBtn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn9.BackgroundImage")));
            this.garratixBtn9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.garratixBtn9.BtnText = "导出";
            this.garratixBtn9.Location = new System.Drawing.Point(915, 3);
            this.garratixBtn9.Name = "garratixBtn9";
            this.garratixBtn9.Size = new System.Drawing.Size(48, 18);
            this.garratixBtn9.TabIndex = 33;
            this.garratixBtn9.Click += new System.EventHandler(this.garratixBtn9_Click);
            // 
            // garratixBtn7
            // 
            this.garratixBtn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn7.BackgroundImage")));
            this.garratixBtn7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn7.BtnText = "撤单";
            this.garratixBtn7.Location = new System.Drawing.Point(8, 3);
            this.garratixBtn7.Name = "garratixBtn7";
            this.garratixBtn7.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn7.TabIndex = 33;
            this.garratixBtn7.Click += new System.EventHandler(this.button1_Click);
            // 
            // garratixBtn6
            // 
            this.garratixBtn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garratixBtn6.BackgroundImage")));
            this.garratixBtn6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.garratixBtn6.BtnText = "全部撤单";
            this.garratixBtn6.Location = new System.Drawing.Point(86, 3);
            this.garratixBtn6.Name = "garratixBtn6";
            this.garratixBtn6.Size = new System.Drawing.Size(69, 18);
            this.garratixBtn6.TabIndex = 33;
            this.garratixBtn6.Click += new System.EventHandler(this.button8_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.sizeBtn1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(28, 207);
            this.panel5.TabIndex = 0;
            // 
            // sizeBtn1
            // 
            this.sizeBtn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sizeBtn1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sizeBtn1.Location = new System.Drawing.Point(0, 0);
            this.sizeBtn1.Name = "sizeBtn1";
            this.sizeBtn1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.sizeBtn1.Size = new System.Drawing.Size(28, 207);
            this.sizeBtn1.TabIndex = 0;
            this.sizeBtn1.zh_cn = false;
            this.sizeBtn1.BtnBtnCkick += new System.Action(this.sizeBtn1_BtnBtnCkick);
            this.sizeBtn1.TopBtnCkick += new System.Action(this.sizeBtn1_TopBtnCkick);
            // 
            // trde_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 388);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "trde_main";
            this.Text = "trde_main";
            this.Load += new System.EventHandler(this.trde_main_Load);
            this.Shown += new System.EventHandler(this.trde_main_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private GarratixBtn garratixBtn1;
        private GarratixBtn garratixBtn2;
        private GarratixBtn garratixBtn3;
        private GarratixBtn garratixBtn4;
        private GarratixBtn garratixBtn5;
        private GarratixBtn garratixBtn6;
        private GarratixBtn garratixBtn7;
        private GarratixBtn garratixBtn9;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        /// <summary>
        /// Positions grid; MultiSelect is off, so SelectedRows holds at most one row.
        /// </summary>
        private Dgv dataGridView1;
        /// <summary>
        /// Orders grid; its hidden ids column is read when an order is cancelled.
        /// </summary>
        private Dgv dataGridView2;
        private LabelEx label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private SizeBtn sizeBtn1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem 撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 快捷反手ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 快捷平仓ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 快捷锁仓ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem1;
        private GarratixBtn garratixBtn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        /// <summary>
        /// Bound to the order's id; both the cancel handler and the sort after m_loit_profit_list
        /// read it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ids;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mm;
        private System.Windows.Forms.DataGridViewTextBoxColumn open_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn zt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn contract_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn fx;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn num;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyong;
        private System.Windows.Forms.DataGridViewTextBoxColumn lock_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn new_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn yk;
        private System.Windows.Forms.DataGridViewTextBoxColumn yk_usd;
        /// <summary>
        /// Unbound text column filled only by set_zyzs, like zy_num.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn zs_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn zy_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn exchange_usd;
        private System.Windows.Forms.DataGridViewTextBoxColumn china_name;
        /// <summary>
        /// Hidden together with wl_sp and wl_item when Config.WinLost is false.
        /// </summary>
        private GarratixBtn wl_btn;
        private System.Windows.Forms.ToolStripMenuItem wl_item;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel wl_sp;
        private System.Windows.Forms.ToolStripMenuItem 止盈止损ToolStripMenuItem;
    }
}
