namespace B1Client.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// MainForm as Program opens it, connected to the stand-in module, which runs at a port path of
    /// the tests' own. The display and the modem-line shim come from the test command's environment.
    /// </summary>
    public sealed class Window : IDisposable
    {
        /// <summary> Port path of the stand-in module during the tests. </summary>
        public const string Port = "/dev/ttyUSB8";

        /// <summary> Longest wait for a reply, in milliseconds. </summary>
        private const int Timeout = 5000;

        private Process Module;

        public MainForm Form { get; private set; }

        /// <summary>
        /// Starts the stand-in module with the given arguments and opens the window.
        /// </summary>
        public Window(string ModuleArguments = "")
        {
            string Script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/b1module.py");
            this.Module = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.GetFullPath(Script) + "\" " + Port + " " + ModuleArguments) { UseShellExecute = false });
            Assert.True(this.WaitFor(() => File.Exists(Port)), "The stand-in module did not start.");

            this.Form = new MainForm();
            this.Form.Show();
        }

        /// <summary> The console's text. </summary>
        public string Console
        {
            get { return this.Find<RichTextBox>("rtbConsole").Text; }
        }

        public T Find<T>(string Name) where T : Control
        {
            return (T)this.Form.Controls.Find(Name, true).Single();
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds or the time is up.
        /// </summary>
        public bool WaitFor(Func<bool> Condition)
        {
            Stopwatch Clock = Stopwatch.StartNew();

            while (!Condition())
            {
                if (Clock.ElapsedMilliseconds > Timeout)
                {
                    return false;
                }

                Application.DoEvents();
                Thread.Sleep(5);
            }

            return true;
        }

        /// <summary>
        /// Selects the tab page that holds the control.
        /// </summary>
        public void ShowTab(string PageName)
        {
            this.Find<TabControl>("tbTx").SelectedTab = this.Find<TabPage>(PageName);
        }

        public void Choose(string ComboName, int Index)
        {
            this.Find<ComboBox>(ComboName).SelectedIndex = Index;
        }

        public void Type(string TextBoxName, string Text)
        {
            this.Find<TextBox>(TextBoxName).Text = Text;
        }

        /// <summary>
        /// Chooses the port and the baud rate, and clicks Connect.
        /// </summary>
        public void Connect(string PortName = Port, string BaudRate = "115200")
        {
            ComboBox ComPort = this.Find<ComboBox>("cbComPort");
            ComPort.DroppedDown = true;
            ComPort.DroppedDown = false;
            ComPort.SelectedItem = PortName;
            this.Find<ComboBox>("cbBaudRate").SelectedItem = BaudRate;
            this.Find<Button>("btnConnect").PerformClick();
        }

        /// <summary>
        /// Clicks a button on its tab and returns what the console shows after the click once it
        /// holds the expected texts.
        /// </summary>
        public string Click(string ButtonName, params string[] Expected)
        {
            Button Button = this.Find<Button>(ButtonName);
            Control Page = Button.Parent;

            while (!(Page is TabPage))
            {
                Page = Page.Parent;
            }

            this.ShowTab(Page.Name);
            int Start = this.Console.Length;
            Button.PerformClick();
            return this.Expect(Start, Expected);
        }

        /// <summary>
        /// Waits until the console, from the given length on, shows the texts one after the other,
        /// and returns that part of it.
        /// </summary>
        public string Expect(int Start, params string[] Expected)
        {
            Func<string> Shown = () => this.Console.Substring(Math.Min(Start, this.Console.Length));
            Func<bool> InOrder = () =>
            {
                int At = 0;
                foreach (string Text in Expected)
                {
                    At = Shown().IndexOf(Text, At, StringComparison.Ordinal);
                    if (At < 0)
                    {
                        return false;
                    }

                    At += Text.Length;
                }

                return true;
            };

            Assert.True(this.WaitFor(InOrder), "Expected " + string.Join(", ", Expected) + "; the console shows:\n" + this.Console);
            return Shown();
        }

        /// <summary>
        /// Clicks a button that ends in a message box, and closes the message box.
        /// </summary>
        public void ClickClosingMessage(string ButtonName)
        {
            using (System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer())
            {
                Closer.Interval = 100;
                Closer.Tick += (sender, e) =>
                {
                    foreach (Form Open in Application.OpenForms.Cast<Form>().Where(f => f != this.Form).ToArray())
                    {
                        Open.Close();
                    }
                };
                Closer.Start();
                this.Find<Button>(ButtonName).PerformClick();
            }
        }

        public void Dispose()
        {
            if (this.Find<Button>("btnConnect").Text == "Disconnect")
            {
                this.Find<Button>("btnConnect").PerformClick();
            }

            this.Form.Dispose();
            // SIGTERM, so that the stand-in removes its link.
            Process.Start("kill", this.Module.Id.ToString()).WaitForExit();
            this.Module.WaitForExit();
            this.WaitFor(() => !File.Exists(Port));
        }
    }
}
