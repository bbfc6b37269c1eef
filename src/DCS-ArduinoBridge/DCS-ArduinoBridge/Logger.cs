/*
 * Sends log text from any thread to one shared TextBox. LogTextBox must be assigned before the
 * first Write or WriteLine call, because each method dereferences the stored box. Each method
 * first checks whether the caller is on the box's UI thread. If it is not, the method posts a call
 * of itself to that thread with BeginInvoke and returns at once, and the posted call then appends
 * the text.
 */
using System;
using System.Windows.Forms;

namespace DcsArduinoBridge
{
    class Logger
    {
        /// <summary>
        /// All callers share this box, and it stays null until LogTextBox is set.
        /// </summary>
        static private TextBox _logTextBox = null;

        public static TextBox LogTextBox
        {
            set { _logTextBox = value; }
            get { return _logTextBox; }
        }

        //-----------------------------------------------------------------------------
        // writeのオーバーロード

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="format">Format文字列</param>
        /// <param name="args">書式指定文字列に含まれる書式項目に対応する Object 配列</param>
        public static void Write(string format, params object[] args)
        {
            if (_logTextBox.InvokeRequired)
            {
                // BeginInvoke does not wait, so string.Format runs later on the UI thread and
                // shows the arguments as they are then, not as they were at the call.
                _logTextBox.BeginInvoke(
                    new MethodInvoker(() => Write(format, args))
                    );
            }
            else
            {
                _logTextBox.AppendText(string.Format(format, args));
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="value">内容文字列</param>
        public static void Write(Object value)
        {
            if (_logTextBox.InvokeRequired)
            {
                _logTextBox.BeginInvoke(
                    new MethodInvoker(() => Write(value))
                    );
            }
            else
            {
                _logTextBox.AppendText(value.ToString());
            }
        }

        //-----------------------------------------------------------------------------
        // Write + 改行のオーバーロード

        /// <summary>
        /// ログ出力(改行コード付き)
        /// </summary>
        /// <param name="format">Format文字列</param>
        /// <param name="args">書式指定文字列に含まれる書式項目に対応する Object 配列</param>
        public static void WriteLine(string format, params object[] args)
        {
            if (_logTextBox.InvokeRequired)
            {
                _logTextBox.BeginInvoke(
                    new MethodInvoker(() => WriteLine(format, args))
                    );
            }
            else
            {
                // Environment.NewLine is the platform line break, which is \r\n on Windows.
                _logTextBox.AppendText(string.Format(format, args) + Environment.NewLine);
            }
        }

        /// <summary>
        /// ログ出力(改行コード付き)
        /// </summary>
        /// <param name="value">内容文字列</param>
        public static void WriteLine(Object value)
        {
            if (_logTextBox.InvokeRequired)
            {
                _logTextBox.BeginInvoke(
                    new MethodInvoker(() => WriteLine(value))
                    );
            }
            else
            {
                // String concatenation turns a null value into an empty string, so a null value
                // appends only a line break.
                _logTextBox.AppendText(value + Environment.NewLine);
            }
        }
    }
}
