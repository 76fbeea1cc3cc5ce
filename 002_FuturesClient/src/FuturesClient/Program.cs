using System;
using System.Threading;
using System.Windows.Forms;

namespace FuturesClient
{
    static class Program
    {
        /// <summary>
        /// Reads the settings, shows the loading form, connects to the quote server and waits until
        /// the contract list and the first quotes have arrived, then runs MainStock.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Base.lg = new global::Base.lg(XmlConfig.Get("Language"));
            Config.ServerIp = XmlConfig.Get("ServerIp");
            Config.WinLost = XmlConfig.Get("WinLost") == "1";

            Base.fm = new FormLoading();
            Base.fm.Show();
            Base.fm.Title("正在连接服务器");

            Base.StockClient = new StockClient(Config.ServerIp, Convert.ToInt32(XmlConfig.Get("ServerPort")));
            MainStock main = new MainStock();
            Base.StockClient.Start();

            // The socket stays up while the login and the lists go through; a refused login stops it.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Base.StockClient.Connect && (Base.StockBaseList == null || Base.data.Count == 0) && DateTime.Now < end)
            {
                // The status the connection has reached (正在登录..., 请求市场, 请求码表, 码表成功).
                Base.fm.Title(main.FConnect.Text);
                Application.DoEvents();
                Thread.Sleep(50);
            }
            if (Base.StockBaseList == null || Base.data.Count == 0)
            {
                // The status bar says what went wrong (连接失败, 登录失败, 码表失败, ...).
                string msg = Base.StockClient.Connect ? "连接超时" : main.FConnect.Text;
                Base.StockClient.Stop();
                main.Dispose();
                Base.fm.Title(msg);
                MessageBox.Show(Base.fm, msg, "行情终端");
                return;
            }
            Application.Run(main);
        }
    }
}
