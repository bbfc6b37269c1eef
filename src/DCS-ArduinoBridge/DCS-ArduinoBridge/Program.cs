/*
 * Builds a window filled by a read-only scrolling TextBox, sends Logger output into it, logs a
 * startup message, then runs the message loop until the window closes.
 */
using System;
using System.Windows.Forms;

namespace DcsArduinoBridge
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "DCS-ArduinoBridge" };
            var logTextBox = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill
            };
            form.Controls.Add(logTextBox);
            // Set before the first WriteLine so that the startup message lands in the box.
            Logger.LogTextBox = logTextBox;
            Logger.WriteLine("DCS-ArduinoBridge を起動しました");
            Application.Run(form);
        }
    }
}
