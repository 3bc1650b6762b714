// Test helpers: one UI thread for the whole run that hosts the main window as Program does,
// and a listener on 127.0.0.1 that stands for the printer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuaveZa.Tests
{
    /// <summary>
    /// Each instance writes the settings file, opens one main window on the shared UI thread and
    /// closes it on Dispose; every control access goes through Ui so it runs on that thread.
    /// </summary>
    public sealed class FormHost : IDisposable
    {
        /// <summary>
        /// A hidden form owned by the UI thread, used only as the target of Invoke; it is static,
        /// so the thread and its loop are started once and kept for every later window.
        /// </summary>
        private static Form anchor;
        public global::QuaveZa.QuaveZa Form;

        /// <summary>The path the main window reads its settings from.</summary>
        public static string IniPath
        {
            get { return Application.StartupPath + @"\UserSetting.ini"; }
        }

        /// <summary>
        /// Writes UserSetting.ini (127.0.0.1 unless ini says otherwise) and opens the main window.
        /// </summary>
        public FormHost(string ini = "[Software Setting]\r\nIpAddress=127.0.0.1\r\n")
        {
            StartUiThread();
            // Null leaves any existing file in place, so the window reads the file as an earlier
            // window left it.
            if (ini != null)
            {
                File.WriteAllText(IniPath, ini);
            }
            Ui(() => { this.Form = new global::QuaveZa.QuaveZa(); this.Form.Show(); });
        }

        private static void StartUiThread()
        {
            // Later calls return at once; the check is not raced because the assembly attribute
            // above runs tests one at a time.
            if (anchor != null) return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                Application.EnableVisualStyles();
                anchor = new Form { ShowInTaskbar = false };
                // Reading Handle creates the anchor's window handle on this thread; Invoke needs
                // it and marshals to the thread that made it.
                IntPtr h = anchor.Handle;
                // Signalled only after the handle exists, so StartUiThread never returns before Ui
                // can work.
                ready.Set();
                // Run with no form keeps the loop going until the process ends; as a background
                // thread it does not hold the process open.
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        public void Ui(Action a)
        {
            anchor.Invoke(a);
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)anchor.Invoke(f);
        }

        /// <summary>A control on the window, by its Name.</summary>
        public T Find<T>(string name) where T : Control
        {
            return Ui(() => (T)this.Form.Controls.Find(name, true).First());
        }

        /// <summary>A private field of a control, such as a panel the window holds.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public void Click(string name)
        {
            Button b = Find<Button>(name);
            // Ui waits for whatever the click runs to finish before returning.
            Ui(() => b.PerformClick());
        }

        public void Select(string comboName, int index)
        {
            ComboBox c = Find<ComboBox>(comboName);
            Ui(() => c.SelectedIndex = index);
        }

        public void SetText(string name, string text)
        {
            Control c = Find<Control>(name);
            Ui(() => c.Text = text);
        }

        /// <summary>Selects the tree node with this text (a series, or a group under it).</summary>
        public void SelectNode(string text)
        {
            Ui(() =>
            {
                // Only two levels are searched, series and their direct children, and the first
                // node with matching text wins; the exception reaches the caller through Invoke.
                TreeView tree = Field<TreeView>(this.Form, "tVSelectPrinter");
                foreach (TreeNode series in tree.Nodes)
                {
                    foreach (TreeNode node in new[] { series }.Concat(series.Nodes.Cast<TreeNode>()))
                    {
                        if (node.Text == text) { tree.SelectedNode = node; return; }
                    }
                }
                throw new ArgumentException("no tree node " + text);
            });
        }

        public string StateMessage
        {
            get { return Ui(() => Field<Label>(this.Form, "lbStateMsg").Text); }
        }

        /// <summary>Chooses TCP/IP (its address comes from UserSetting.ini) and waits for the probe.</summary>
        public void ConnectTcp()
        {
            Select("cbPort", 3);
            Ui(() => this.Form.PrintPortLink());
            // Each poll reads the flag on the UI thread; after five seconds the status label's
            // text becomes the failure message.
            Assert(WaitFor(() => Ui(() => Field<bool>(this.Form, "b_portstate"))), "not connected: " + StateMessage);
        }

        /// <summary>
        /// Runs action on the UI thread and closes the message box it opens; returns its text, or
        /// null when none opened.
        /// </summary>
        public string ExpectMessage(Action action)
        {
            string text = null;
            bool done = false;
            // Ui blocks while the action's modal message box is open, so a second thread has to
            // find and close it.
            Thread watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Form box = null;
                    try
                    {
                        // OpenForms can change while it is enumerated from this thread, which
                        // throws InvalidOperationException; the poll just tries again 50 ms later.
                        box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    }
                    catch (InvalidOperationException) { }
                    if (box != null)
                    {
                        FieldInfo fi = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // The message text is read from the box's private field when it has one;
                        // otherwise the box's title is taken.
                        text = fi == null ? box.Text : (string)fi.GetValue(box);
                        // BeginInvoke closes the box on its own thread without waiting here, which
                        // ends the modal loop and lets Ui return.
                        box.BeginInvoke(new MethodInvoker(box.Close));
                        return;
                    }
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            watcher.Start();
            try
            {
                Ui(action);
            }
            finally
            {
                Volatile.Write(ref done, true);
                watcher.Join(2000);
            }
            return text;
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(50);
            }
            // One last check after the deadline, so a condition that turns true at the very end
            // still counts.
            return condition();
        }

        private static void Assert(bool ok, string message)
        {
            if (!ok) throw new Xunit.Sdk.XunitException(message);
        }

        public void Dispose()
        {
            // Only the window is closed; the UI thread and anchor stay for the next test.
            Ui(() => this.Form.Close());
        }
    }

    /// <summary>
    /// Stands for the printer: accepts connections on 127.0.0.1 and keeps every byte received.
    /// With a reply, it answers each chunk received with it.
    /// </summary>
    public sealed class Printer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly List<byte> received = new List<byte>();
        /// <summary>
        /// When not null, this is sent back after every chunk received; null means the listener
        /// only records.
        /// </summary>
        private readonly byte[] reply;

        public Printer(int port = 9100, byte[] reply = null)
        {
            this.reply = reply;
            this.listener = new TcpListener(IPAddress.Loopback, port);
            // ReuseAddress lets a listener bind the same port again right after the previous
            // test's listener stopped.
            this.listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    // Blocks for the next connection; once Stop closes the listener it throws one
                    // of the exceptions caught below, which ends the thread.
                    TcpClient client = this.listener.AcceptTcpClient();
                    // One reader thread per connection, so bytes from a probe and from later jobs
                    // all land in the same list.
                    new Thread(() => Read(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Read(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    byte[] buf = new byte[4096];
                    int n;
                    while ((n = s.Read(buf, 0, buf.Length)) > 0)
                    {
                        // Locked because several reader threads and the Received getter use the
                        // list at once.
                        lock (this.received) this.received.AddRange(buf.Take(n));
                        // A request split over two chunks gets the reply twice.
                        if (this.reply != null) s.Write(this.reply, 0, this.reply.Length);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        public byte[] Received
        {
            get { lock (this.received) return this.received.ToArray(); }
        }

        /// <summary>Waits until the bytes received contain expected in order.</summary>
        public bool Got(params byte[] expected)
        {
            // Polls for up to five seconds; bytes from different connections share one list, so a
            // match may span them.
            return FormHost.WaitFor(() => IndexOf(this.Received, expected) >= 0);
        }

        /// <summary>Waits a moment, then tells whether nothing at all arrived.</summary>
        public bool Silent()
        {
            Thread.Sleep(500);
            return this.Received.Length == 0;
        }

        public static int IndexOf(byte[] data, byte[] part)
        {
            // Tries each start where part still fits: with data {1,2,3,4} and part {2,3} the match
            // is at i = 1, so 1 is returned; an empty part returns 0.
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j]) j++;
                if (j == part.Length) return i;
            }
            return -1;
        }

        public void Dispose()
        {
            this.listener.Stop();
        }
    }
}
