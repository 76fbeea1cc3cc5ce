using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using DataStruct;
using Base;
using System.Text;
using System.Globalization;

using System.Drawing;

using OfficeOpenXml;

namespace FuturesClient
{
    /// <summary>
    /// Base form that registers itself by type name, receives server data and exports grids to
    /// files.
    /// </summary>
    public class ServerData : Form, IServerData
    {
        public void ExportToSvc0(DataGridView dt, string strName)
        {
            string fileName = strName + ".csv";
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder sbContent = new StringBuilder();
            int i;

            // GBK encoding lets Chinese headers display correctly when the CSV opens in Excel on a
            // Chinese system.
            // The writer is closed by using, so an error on the way leaves no file locked.
            using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create), Encoding.GetEncoding("GBK")))
            {
                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    sb.Append(dt.Columns[i].HeaderText);
                    sb.Append(",");
                }

                // Drops the trailing comma after the last header.
                sb.Remove(sb.Length - 1, 1);
                sw.WriteLine(sb);
                for (int j = 0; j < dt.Rows.Count; ++j)
                {
                    sbContent.Remove(0, sbContent.Length);
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        try
                        {
                            // Quoted, with quotes doubled, so a comma, quote or line break stays in its column.
                            sbContent.Append("\"" + dt.Rows[j].Cells[i].Value.ToString().Replace("\"", "\"\"") + "\"");
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.ToString());
                            Console.WriteLine(e.Message.ToString());
                            Console.WriteLine(e.StackTrace.ToString());
                            // A cell that cannot be read, including a null value, is written as "0".
                            sbContent.Append("0");
                        }
                        sbContent.Append(",");
                    }
                    sbContent.Remove(sbContent.Length - 1, 1);
                    sw.WriteLine(sbContent);
                }
            }
            System.Diagnostics.Process.Start(fileName); 
        }

        public void ExportToSvc(DataGridView dt, string strName)
        {
            
            DataTable dtable = (DataTable)dt.DataSource;
            string fileName = strName;
            // ".csv" becomes ".xlsx" and a bare name gets ".xlsx" added, so "trades.csv" and
            // "trades" both give "trades.xlsx". A name that starts with ".csv" matches at index 0
            // and is not replaced.
            if(fileName.IndexOf(".csv")>0)
                fileName = fileName.Replace(".csv",".xlsx");
            else
            {
                if (fileName.IndexOf(".xlsx") == -1)
                    fileName += ".xlsx";
            }
            //文件存在就删掉
            if (File.Exists(fileName))
            {
                // A file held open elsewhere throws on Windows; the check below then tells so.
                try { File.Delete(fileName); } catch (IOException) { }
                // If the file still exists after the delete, it is taken to be held open
                // elsewhere, so the export stops here and no workbook is written.
                if (File.Exists(fileName))
                {
                    MessageBox.Show("文件可能已被打开，关闭再试试");
                    return;
                }
            }
            try
            {
                int i;
                // EPPlus cells are 1-based, so headers go in row 1, data starts at row 2, and grid
                // column i maps to sheet column i + 1.
                int columnsindex = 1;

                using (ExcelPackage package =new ExcelPackage(new FileInfo(fileName)))
                {
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");
                    worksheet.Cells.Style.ShrinkToFit = true;
                    //列名
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        worksheet.Cells[columnsindex, i + 1].Value = dt.Columns[i].HeaderText;
                    }

                    columnsindex += 1;
                    //处理每一行数据
                    for (int j = 0; j < dt.Rows.Count; ++j)
                    {
                        for (i = 0; i <= dt.Columns.Count - 1; i++)
                        {
                            // A failure in one cell, such as a null value or an unknown binding
                            // name, shows the error and leaves that cell empty. The loop then
                            // moves on to the next cell.
                            try
                            {
                                string bindingField = dt.Columns[i].DataPropertyName;
                                if (dtable != null)
                                {
                                    // The column type comes from the DataTable column that the
                                    // grid column binds to, so whole numbers and decimals are
                                    // stored as numeric cells rather than text.
                                    Type dType = dtable.Columns[bindingField].DataType;
                                    if (dType == typeof(Int16) || dType == typeof(Int32))
                                    {
                                        string tmpv = dt.Rows[j].Cells[i].Value.ToString();
                                        Int32 idata = Convert.ToInt32(tmpv);
                                        worksheet.Cells[columnsindex, i + 1].Value = idata;
                                    }
                                    else if (dType == typeof(double) || dType == typeof(float) || dType == typeof(decimal))
                                    {
                                        string tmpv = dt.Rows[j].Cells[i].Value.ToString();
                                        double idata = Convert.ToDouble(tmpv);
                                        worksheet.Cells[columnsindex, i + 1].Value = idata;
                                    }
                                    else
                                    {
                                        worksheet.Cells[columnsindex, i + 1].Value = dt.Rows[j].Cells[i].Value.ToString();
                                    }
                                }
                                else
                                    worksheet.Cells[columnsindex, i + 1].Value = dt.Rows[j].Cells[i].Value.ToString() + " ";
                            }
                            catch (Exception ex)
                            {
                                Funcoins.ShowError(ex);
                            }
                        }
                        columnsindex += 1;
                    }
                    package.Save();
                    MessageBox.Show("生成完成: " + fileName);
                }
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                Funcoins.ShowError(ex);
            }
        }
        public ServerData()
        {
            InitializeComponent();
            this.Disposed += new EventHandler(ServerData_Disposed);

            if (Config.logo != null)
            {
                this.Icon = Config.logo;
            }
            // Only one form per type name is kept in the registry, and the newest instance
            // replaces any earlier one.
            if (!Config.Serdata.Contains(this.GetType().Name))
            {
                Config.Serdata.Add(this.GetType().Name, this);
            }
            else
            {
                Config.Serdata.Remove(this.GetType().Name);
                Config.Serdata.Add(this.GetType().Name, this);
            }
        }
        //二级语言获取
        public string GetText(string oldtext)
        {
            return lg.GetText(oldtext);
        }
        public void SeachString(Control fatherControl)
        {
            lg.ShowControls(fatherControl);
        }
        public void Translate(Control fatherControl)
        {           
            lg.Translate(fatherControl);
        }
        /// <summary>
        /// The number a box shows, taken as .NET's box takes it when it validates: a number is
        /// brought within Minimum..Maximum, a text that is no number, such as an empty box, gives
        /// Value, and the result is stored and shown. Mono's box can keep its old Value after a
        /// typed key, so jobs read the text, and Value then holds the last number used.
        /// </summary>
        protected static decimal NumValue(NumericUpDown box)
        {
            decimal v;
            if (!decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out v)) v = box.Value;
            SetNum(box, Math.Max(box.Minimum, Math.Min(box.Maximum, v)));
            return box.Value;
        }

        /// <summary>
        /// Sets a box's value and shows it. Mono's box leaves a typed text on show when the value
        /// set equals the one it holds, so the text is written as the box formats it.
        /// </summary>
        protected static void SetNum(NumericUpDown box, decimal v)
        {
            box.Value = v;
            box.Text = v.ToString((box.ThousandsSeparator ? "N" : "F") + box.DecimalPlaces, CultureInfo.CurrentCulture);
        }

        void ServerData_Disposed(object sender, EventArgs e)
        {
            // The entry is removed by type name, so it must match the key used in the constructor;
            // a newer form of the same type that has replaced it keeps its entry.
            if (Config.Serdata[this.GetType().Name] == this)
                Config.Serdata.Remove(this.GetType().Name);
        }
        public void RecvData(byte[] data, Command cm)
        {
            // Before the window handle exists, no marshalling is possible, so the handler runs on
            // the caller's thread.
            if (Created)
            {
                if (this.InvokeRequired)
                {
                    try
                    {
                        // Invoke blocks the caller until the UI thread has run the handler.
                        // Failures are only written to the console.
                        this.Invoke(new Action<byte[], Command>(RecvDatas), new object[] { data, cm });
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(this.Name);
                        Console.WriteLine(e.ToString());
                        Console.WriteLine(e.Message.ToString());
                        Console.WriteLine(e.StackTrace.ToString());
                    }
                }
                else
                {
                    RecvDatas(data, cm);
                }
            }
            else
            {
                RecvDatas(data, cm);
            }
        }
        protected virtual void Msg(string msg)
        {
            MessageBox.Show(this, msg, "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// By default a form answers to a command named after its own type.
        /// </summary>
        public virtual string[] CommandName { get { return new string[] { GetType().Name }; } }
        /// <summary>
        /// Subclasses override this to handle server messages. When the handle exists, RecvData
        /// calls it on the UI thread.
        /// </summary>
        protected virtual void RecvDatas(byte[] data, Command cm)
        { }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(479, 338);
            this.Name = "ServerData";
            this.ResumeLayout(false);
        }
    }
}
