/*
 * Keeps the edited watch list in codes and rebuilds the list box from it with Fill after every
 * change, looking each name up in dt. The combo box all lists dt's rows sorted by 代码, and
 * Add_Click runs the same sorted Select to map the combo's index back to a row, so both calls must
 * sort alike. dt must be set before the form loads, since zxsetup_Load reads it. 确定 saves the file
 * and sets modi; 取消 and the close box leave the file and modi untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FuturesClient
{
    /// <summary>
    /// 自选设置: edits the watch list GPLIST.INI (one code a line). dt is the quote board's table
    /// (codes and names); 确定 writes the list back in its order and sets modi.
    /// </summary>
    public class zxsetup : Form
    {
        public DataTable dt;
        public bool modi;

        /// <summary>
        /// GPLIST.INI is taken from the current working directory, not from the program's folder
        /// the way Setup.xml is.
        /// </summary>
        string file = Directory.GetCurrentDirectory() + "\\GPLIST.INI";
        List<string> codes = new List<string>();
        ComboBox all = new ComboBox();
        ListBox list = new ListBox();

        public zxsetup()
        {
            Text = "自选设置";
            ClientSize = new Size(330, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            all.DropDownStyle = ComboBoxStyle.DropDownList;
            all.SetBounds(10, 10, 220, 20);
            list.SetBounds(10, 40, 220, 250);
            list.IntegralHeight = false;
            Controls.Add(all);
            Controls.Add(list);
            Button(Controls, "添加", 8, Add_Click);
            Button(Controls, "删除", 40, Del_Click);
            Button(Controls, "上移", 72, (s, e) => Move(-1));
            Button(Controls, "下移", 104, (s, e) => Move(1));
            AcceptButton = Button(Controls, "确定", 230, Ok_Click);
            CancelButton = Button(Controls, "取消", 262, (s, e) => Close());
            // The board's table is read in Load rather than in the constructor, so the caller can
            // assign dt after constructing the form.
            Load += zxsetup_Load;
        }

        /// <summary>
        /// Puts each button in the right-hand column at the given y. It returns the button so that
        /// 确定 and 取消 can become AcceptButton and CancelButton.
        /// </summary>
        static Button Button(Control.ControlCollection to, string text, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.SetBounds(240, y, 80, 26);
            b.Click += click;
            to.Add(b);
            return b;
        }

        void zxsetup_Load(object sender, EventArgs e)
        {
            // Every contract of the board can be added; the list starts as the file holds it.
            DataRow[] rows = dt.Select("", "[代码]");
            foreach (DataRow row in rows) all.Items.Add(row["代码"] + "  " + row["名称"]);
            if (all.Items.Count > 0) all.SelectedIndex = 0;
            if (File.Exists(file))
            {
                TStringList slist = new TStringList();
                slist.LoadFromFile(file);
                for (int i = 0; i < slist.Count; i++)
                    if (slist[i].Length > 0) codes.Add(slist[i]);
                slist.Dispose();
            }
            Fill(0);
        }

        void Fill(int sel)
        {
            list.Items.Clear();
            foreach (string code in codes)
            {
                // Single quotes are doubled for the filter expression. A code with no row in dt is
                // listed with an empty name.
                DataRow[] rows = dt.Select("[代码]='" + code.Replace("'", "''") + "'");
                list.Items.Add(code + "  " + (rows.Length > 0 ? rows[0]["名称"] : ""));
            }
            // Keeps the selection in range after a removal: deleting the last of three codes (i =
            // 2) calls Fill(2) with two items, which selects index 1. With no codes, sel becomes
            // -1, which clears the selection.
            if (sel >= list.Items.Count) sel = list.Items.Count - 1;
            list.SelectedIndex = sel;
        }

        void Add_Click(object sender, EventArgs e)
        {
            if (all.SelectedIndex < 0) return;
            string code = (string)dt.Select("", "[代码]")[all.SelectedIndex]["代码"];
            // A code already in the list is not added again; Fill just selects it.
            if (!codes.Contains(code)) codes.Add(code);
            Fill(codes.IndexOf(code));
        }

        void Del_Click(object sender, EventArgs e)
        {
            int i = list.SelectedIndex;
            if (i < 0) return;
            codes.RemoveAt(i);
            Fill(i);
        }

        void Move(int step)
        {
            int i = list.SelectedIndex, j = i + step;
            // Moving the first code up (i = 0, j = -1) or the last one down does nothing, as does
            // a call with nothing selected.
            if (i < 0 || j < 0 || j >= codes.Count) return;
            string code = codes[i];
            codes[i] = codes[j];
            codes[j] = code;
            // Selects j so the moved code stays selected and repeated clicks keep moving it.
            Fill(j);
        }

        void Ok_Click(object sender, EventArgs e)
        {
            TStringList slist = new TStringList();
            foreach (string code in codes) slist.Add(code);
            // Overwrites the file with one code per line in the list's order. That order becomes
            // the watch list's sort order on the board.
            slist.SaveToFile(file);
            slist.Dispose();
            // The caller reads modi after the dialog closes, to know whether the file was written.
            modi = true;
            Close();
        }
    }
}
