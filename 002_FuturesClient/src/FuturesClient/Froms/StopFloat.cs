using System;
using System.Data;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient.Froms
{
    /// <summary>
    /// Carries out the local stops of Config.zyzs (set by AutoCond): twice a second it compares
    /// each entry with its position's latest price (new_price, kept by trde_main from m_QUOTE).
    /// A buy position (path 0) stops out at or below price_k and takes profit at or above
    /// price_y, a sell position the other way round. A reached entry sends a market closing
    /// order for its quantity, is dropped and zyzs.xml is saved; StopFloats then lets trde_main
    /// redraw the markers.
    /// </summary>
    public class StopFloat
    {
        public event Action StopFloats;
        private Timer timer = new Timer();
        /// <summary>The watcher of the current trde_main; one built for a new login replaces it.</summary>
        private static StopFloat current;

        public StopFloat()
        {
            if (current != null) current.timer.Stop();
            current = this;
            if (Config.zyzs == null) Config.zyzs = Config.LoadZyzs();
            timer.Interval = 500;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (Config.git == null || Config.zyzs == null) return;
            bool done = false;
            foreach (DataRow z in Config.zyzs.Select())
            {
                try
                {
                    DataRow g = Config.git.Rows.Find(z["git_id"].ToString());
                    if (g == null || g.RowState == DataRowState.Deleted) continue;
                    if (g["new_price"] == DBNull.Value) continue;
                    double price = Convert.ToDouble(g["new_price"]);
                    if (price < 0.001) continue;
                    int path = Convert.ToInt32(g["path"]);
                    bool hit = false;
                    if (z["price_k"] != DBNull.Value)
                    {
                        double k = Convert.ToDouble(z["price_k"]);
                        hit = path == 0 ? price <= k : price >= k;
                    }
                    if (!hit && z["price_y"] != DBNull.Value)
                    {
                        double y = Convert.ToDouble(z["price_y"]);
                        hit = path == 0 ? price >= y : price <= y;
                    }
                    if (!hit) continue;

                    Order p = new Order();
                    p.GitId = Convert.ToInt32(g["id"]);
                    p.ContractNoId = g["contract_no"].ToString();
                    p.Flag = TrdeFlag.OffSet;
                    p.Path = path == 0 ? TrdePath.Sell : TrdePath.Buy;
                    p.Type = PriceType.Market;
                    p.Num = Math.Min(Convert.ToInt32(z["num"]), Convert.ToInt32(g["num"]) - Convert.ToInt32(g["lock_num"]));
                    if (p.Num > 0) Config.client.SendData(p, Command.m_EVENTORDERS);
                    Config.zyzs.Rows.Remove(z);
                    done = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            if (!done) return;
            Config.zyzs.AcceptChanges();
            Funcoins.SaveDataTable(Config.zyzs, "zyzs.xml");
            if (StopFloats != null) StopFloats();
        }
    }
}

namespace FuturesClient
{
    public static partial class Config
    {
        /// <summary>
        /// The local stop table: zyzs.xml in the working folder (written with its schema by
        /// Funcoins.SaveDataTable), or an empty table with the columns the code reads.
        /// </summary>
        public static DataTable LoadZyzs()
        {
            DataTable t = new DataTable("zyzs");
            if (System.IO.File.Exists("zyzs.xml"))
            {
                t.ReadXml("zyzs.xml");
                return t;
            }
            t.Columns.Add("git_id", typeof(string));
            t.Columns.Add("path", typeof(int));
            t.Columns.Add("num", typeof(int));
            t.Columns.Add("price_k", typeof(double));
            t.Columns.Add("price_y", typeof(double));
            return t;
        }
    }
}
