/*
 * Tests that Logger's Write and WriteLine append formatted text to the TextBox in the static
 * LogTextBox: at once on the box's own thread, but from a worker thread only after the box's
 * thread pumps messages.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DcsArduinoBridge.Tests
{
    public class LoggerTests
    {
        /// <summary>
        /// Write adds no line break and WriteLine adds Environment.NewLine, so the four calls give
        /// "a1bc2", a newline, "d", a newline.
        /// </summary>
        static readonly string Expected = "a1" + "b" + "c2" + Environment.NewLine + "d" + Environment.NewLine;

        static void WriteAll()
        {
            Logger.Write("a{0}", 1);
            Logger.Write((object)"b");
            Logger.WriteLine("c{0}", 2);
            Logger.WriteLine((object)"d");
        }

        [Fact]
        public void AppendsOnOwnThread()
        {
            var box = new TextBox { Multiline = true };
            Logger.LogTextBox = box;
            WriteAll();
            Assert.Equal(Expected, box.Text);
        }

        [Fact]
        public void HandsOtherThreadToOwnThread()
        {
            var box = new TextBox { Multiline = true };
            // Reading Handle creates the window here, tying the box to this thread.
            _ = box.Handle;
            Logger.LogTextBox = box;
            var worker = new Thread(WriteAll);
            worker.Start();
            worker.Join();
            // Still empty after Join, so the worker's writes were queued, and DoEvents then
            // applies them.
            Assert.Equal("", box.Text);
            Application.DoEvents();
            Assert.Equal(Expected, box.Text);
        }
    }
}
