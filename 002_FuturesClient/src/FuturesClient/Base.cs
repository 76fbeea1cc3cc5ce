using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DataStruct;

namespace FuturesClient
{
    /// <summary>Callback for the quote connection: a server command and its payload, or -1 connected,
    /// -2 connection failed, -3 connection dropped (payload null).</summary>
    public delegate void RecvInvoke(int command, byte[] buf);

    /// <summary>Global state of the quote terminal.</summary>
    public static partial class Base
    {
        public const int Version = 1;
        public static StockClient StockClient;
        public static global::Base.lg lg = new global::Base.lg("zh_cn");
        public static FormLoading fm;
        /// <summary>Latest quote per contract: symbol -> MiniTapAPIQuoteWhole.</summary>
        public static Hashtable data = new Hashtable();
        public static Dictionary<string, StockBase> StockBaseIndex = new Dictionary<string, StockBase>();
        public static Dictionary<int, StockBase> StockIndex = new Dictionary<int, StockBase>();
        public static StockBase[] StockBaseList;
        public static StockClass[] StockClassList;
        /// <summary>Markets from MARKET_GET, "id,name" each.</summary>
        public static string[] marklist = new string[0];
        public static string t_fontname = "宋体";
        public static float t_width = 10.5F;
        public static string p_fontname = "Arial";
        public static int hqid;
        public static HqUserInfo _UserInfo;
        public static DateTime ToDay = DateTime.Today;
        /// <summary>The quote server's system notice (Command.Notice), shown by fNotice and 系统公告.</summary>
        public static string NoticeStr = "";

        /// <summary>The first contract of the contract list ("" before it has arrived).</summary>
        public static string firstcode
        {
            get { return StockBaseList != null && StockBaseList.Length > 0 ? StockBaseList[0].symbol : ""; }
        }
    }

    /// <summary>Global state of the trading side.</summary>
    public static partial class Config
    {
        public static string ServerIp = "127.0.0.1";
        /// <summary>The trade server's connection.</summary>
        public static BaiduRecv client;
        public static DataTable git;
        public static DataTable zyzs;
        public static DataTable ContrctList;
        public static DataTable MarketList;
        public static UserSetInfo[] ui;
        /// <summary>Open forms by type name (ServerData registers itself).</summary>
        public static Hashtable Serdata = new Hashtable();
        public static bool WinLost = true;
        public static UserInfo UserInfo;
        public static Icon logo;
        public static Dictionary<string, int> ccmini = new Dictionary<string, int>();
        public static Dictionary<int, double> WinPoint = new Dictionary<int, double>();
        public static Dictionary<int, double> LostPoint = new Dictionary<int, double>();
        public static Dictionary<int, double> Multiplier = new Dictionary<int, double>();
    }
}

namespace Base
{
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using DataStruct;

    /// <summary>A form that takes server packets (see Config.Serdata).</summary>
    public interface IServerData
    {
        void RecvData(byte[] data, Command cm);
        string[] CommandName { get; }
    }

    /// <summary>
    /// Language: zh_cn shows the texts as written; another language reads lang/LANGUAGE.txt beside
    /// the program (lines "原文=translation") when it is there.
    /// </summary>
    public class lg
    {
        private static Dictionary<string, string> words = new Dictionary<string, string>();
        private static string file = "";
        public string Lang;

        public lg(string lang)
        {
            Lang = lang.Length == 0 ? "zh_cn" : lang;
            words.Clear();
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", Lang + ".txt");
            if (Lang == "zh_cn" || !File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int k = line.IndexOf('=');
                if (k > 0)
                    words[line.Substring(0, k)] = line.Substring(k + 1);
            }
        }

        public static string GetText(string oldtext)
        {
            string s;
            if (oldtext != null && words.TryGetValue(oldtext, out s) && s.Length > 0)
                return s;
            return oldtext;
        }

        /// <summary>Translates the texts of a control, its children, menus and grid headers.</summary>
        public static void Translate(Control fatherControl)
        {
            if (words.Count == 0)
                return;
            Walk(fatherControl, delegate (string t) { return GetText(t); });
        }

        /// <summary>Adds every text of the control and its children that the language file lacks to
        /// that file, as "text=text" for the translator.</summary>
        public static void ShowControls(Control fatherControl)
        {
            if (file.Length == 0 || FuturesClient.Base.lg.Lang == "zh_cn")
                return;
            StringBuilder sb = new StringBuilder();
            Walk(fatherControl, delegate (string t)
            {
                if (t.Length > 0 && !words.ContainsKey(t))
                {
                    words[t] = "";
                    sb.AppendLine(t + "=" + t);
                }
                return t;
            });
            if (sb.Length > 0)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, sb.ToString(), Encoding.UTF8);
            }
        }

        private static void Walk(Control c, Func<string, string> f)
        {
            if (c.Text != null && c.Text.Length > 0)
                c.Text = f(c.Text);
            ToolStrip ts = c as ToolStrip;
            if (ts != null)
                WalkItems(ts.Items, f);
            DataGridView g = c as DataGridView;
            if (g != null)
                foreach (DataGridViewColumn col in g.Columns)
                    col.HeaderText = f(col.HeaderText);
            if (c.ContextMenuStrip != null)
                WalkItems(c.ContextMenuStrip.Items, f);
            foreach (Control child in c.Controls)
                Walk(child, f);
        }

        private static void WalkItems(ToolStripItemCollection items, Func<string, string> f)
        {
            foreach (ToolStripItem it in items)
            {
                if (it.Text != null && it.Text.Length > 0)
                    it.Text = f(it.Text);
                ToolStripDropDownItem dd = it as ToolStripDropDownItem;
                if (dd != null)
                    WalkItems(dd.DropDownItems, f);
            }
        }
    }
}
