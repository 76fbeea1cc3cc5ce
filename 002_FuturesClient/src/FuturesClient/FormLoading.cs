/*
 * Borderless, centred startup window with a fixed program name above a progress line; Title
 * translates each message through lg and repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FuturesClient
{
    /// <summary>The loading form (Base.fm) shown while the program starts; Title shows the progress.</summary>
    public class FormLoading : Form
    {
        private Label info;

        public FormLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(195, 222, 249);
            ClientSize = new Size(360, 90);
            Label name = new Label();
            name.Text = "行情终端";
            name.Font = new Font(Base.t_fontname, 14F, FontStyle.Bold);
            name.ForeColor = Color.FromArgb(255, 128, 0);
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.Dock = DockStyle.Top;
            name.Height = 45;
            info = new Label();
            info.Font = new Font(Base.t_fontname, 10.5F);
            info.TextAlign = ContentAlignment.MiddleCenter;
            info.Dock = DockStyle.Fill;
            Controls.Add(info);
            // Added after info, the docked name is laid out first and takes the top 45 pixels,
            // leaving the rest to info.
            Controls.Add(name);
        }

        public void Title(string text)
        {
            info.Text = global::Base.lg.GetText(text);
            // Refresh paints synchronously, so the message shows even while the UI thread is busy
            // loading and not handling paint messages.
            Refresh();
        }
    }
}
