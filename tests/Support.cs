using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using R101_UHFDemo;
using Xunit;

namespace R101_UHFDemo.Tests
{
    /// <summary>The reader stand-in (stubs/uhf-reader) on a free loopback port, with its own tags.</summary>
    public sealed class Reader : IDisposable
    {
        // T1 with the default passwords, T2 with access 12345678 and kill 87654321, T3.
        public const string Tags = "E2003412013C0100AABB0001\nE2003412013C0100AABB0002 12345678 87654321\n300833B2DDD9014000000003\n";
        public readonly int Port = FreePort();
        public readonly string Pty;
        private readonly Process process;

        public Reader(string tags = Tags, bool pty = false, string host = "127.0.0.1")
        {
            string dir = Path.Combine(Path.GetTempPath(), "uhf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "tags.txt"), tags);
            Pty = pty ? Path.Combine(dir, "ttyUHF") : null;
            var start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uhf-reader"),
                "--listen " + host + ":" + Port + " --tags " + Path.Combine(dir, "tags.txt") + (pty ? " --pty " + Pty : ""))
            { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(start);
            Assert.Equal("ready", process.StandardOutput.ReadLine());
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Drives the windows on the test thread: pumps messages, answers the modal boxes (recording
    /// their texts) and runs a scenario in a modal window once it shows.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        public static DialogResult CloseTipAnswer = DialogResult.No;
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static readonly List<object> keepAlive = new List<object>();
        private static System.Windows.Forms.Timer timer;
        private static Type scenarioType;
        private static Action<Form> scenario;
        private static Func<Form, bool> scenarioReady;
        private static bool scenarioRunning;
        private static Exception scenarioError;

        static Ui()
        {
            Application.ThreadException += (s, e) => Messages.Add("exception: " + e.Exception);
        }

        /// <summary>Starts a test: no messages yet, and the box answering runs on this thread.</summary>
        public static void Reset()
        {
            Messages.Clear();
            answered.Clear();
            Answer = DialogResult.OK;
            CloseTipAnswer = DialogResult.No;
            scenarioType = null;
            scenarioError = null;
            if (timer != null)
            {
                timer.Dispose();
            }
            timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += Tick;
            timer.Start();
        }

        private static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Visible || answered.Contains(form))
                {
                    continue;
                }
                if (form is MessageBoxForm)
                {
                    answered.Add(form);
                    Messages.Add(Get<Label>(form, "lblMessage").Text);
                    var results = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Select(b => b.DialogResult).ToList();
                    form.DialogResult = results.Contains(Answer) ? Answer : results[0];
                }
                else if (form is FormCloseTip)
                {
                    answered.Add(form);
                    if (CloseTipAnswer == DialogResult.Cancel)
                    {
                        form.Close();
                    }
                    else
                    {
                        form.DialogResult = CloseTipAnswer;
                    }
                }
                else if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    answered.Add(form);
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    form.DialogResult = DialogResult.OK;
                }
                else if (scenarioType != null && !scenarioRunning && scenarioType.IsInstanceOfType(form))
                {
                    answered.Add(form);
                    // Mono does not tick a timer again while its Tick runs, so the scenario runs in a
                    // timer of its own and this one goes on answering the boxes it brings up. It
                    // starts once the window is ready, so not inside the loop of a box that shows
                    // while the window opens.
                    scenarioRunning = true;
                    var once = new System.Windows.Forms.Timer { Interval = 10 };
                    var since = Stopwatch.StartNew();
                    once.Tick += (s, a) =>
                    {
                        if (since.ElapsedMilliseconds > 10000)
                        {
                            scenario = f => Assert.Fail("the window did not get ready; shown: " + string.Join(" | ", Messages));
                        }
                        if (since.ElapsedMilliseconds > 10000 || scenarioReady(form))
                        {
                            once.Stop();
                            RunScenario(form);
                            once.Dispose();
                        }
                    };
                    once.Start();
                }
            }
        }

        private static void RunScenario(Form form)
        {
            scenarioType = null;
            try
            {
                scenario(form);
            }
            catch (Exception ex)
            {
                scenarioError = ex;
            }
            finally
            {
                scenarioRunning = false;
                if (!form.IsDisposed && form.Visible)
                {
                    form.Close();
                }
            }
        }

        /// <summary>Runs the scenario in the next window of type T that shows (a modal one, too), once it is ready.</summary>
        public static void WhenShown<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            scenario = f => action((T)f);
            scenarioReady = f => ready == null || ready((T)f);
            scenarioType = typeof(T);
        }

        /// <summary>Rethrows what failed in the scenario, on the test thread.</summary>
        public static void ScenarioDone()
        {
            Assert.True(scenarioType == null, "the window did not show; messages: " + string.Join(" | ", Messages));
            if (scenarioError != null)
            {
                ExceptionDispatchInfo.Capture(scenarioError).Throw();
            }
        }

        public static bool Pump(Func<bool> until, int milliseconds = 8000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return until();
        }

        public static void Wait(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        /// <summary>Waits until a box with this text has shown.</summary>
        public static void Expect(string message, int milliseconds = 8000)
        {
            Assert.True(Pump(() => Messages.Contains(message), milliseconds), "expected \"" + message + "\"; shown: " + string.Join(" | ", Messages));
        }

        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void SetText(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static string Text(object form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        public static void Check(object form, string control)
        {
            var radio = Get<Control>(form, control) as RadioButton;
            if (radio != null)
            {
                radio.Checked = true;
            }
            else
            {
                Get<CheckBox>(form, control).Checked = true;
            }
        }

        /// <summary>Clicks the button: its Click event runs the handler the window wired to it.</summary>
        public static void Click(object form, string button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>Shows a start window as Program.Main does, its handle made first.</summary>
        public static T Show<T>(T form) where T : Form
        {
            keepAlive.Add(form);
            IntPtr handle = form.Handle;
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            Application.DoEvents();
        }

        /// <summary>The multi-device window pings the host's /24: only inside a network namespace of
        /// its own with nothing but loopback (unshare -n, as .ci/run and the README do).</summary>
        public static void RequireOwnNetwork()
        {
            var others = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down)
                .Select(n => n.Name).ToList();
            Assert.True(others.Count == 0, "the multi-device window pings the host's /24: run the tests inside unshare -n (see README); interfaces: " + string.Join(",", others));
        }
    }

    /// <summary>Opens the detail window the way the single-device window does.</summary>
    public static class Single
    {
        /// <summary>Connects over TCP/IP and runs the scenario in the detail window once it has read the parameters.</summary>
        public static void Detail(Reader reader, Action<TCPConnectDevicesDetailForm> scenario, string radio = "rdbTCP_IP")
        {
            var single = Ui.Show(new TCPConnectSingleDeviceForm());
            Ui.Check(single, radio);
            Ui.SetText(single, "cmbReaderIP", "127.0.0.1");
            Ui.SetText(single, "txtReaderPort", reader.Port.ToString());
            Ui.WhenShown(scenario, Single.Ready);
            Ui.Click(single, "btnConnectReader");
            Ui.Close(single);
            Ui.ScenarioDone();
        }

        /// <summary>The detail window has read the parameters (the version comes last).</summary>
        public static bool Ready(TCPConnectDevicesDetailForm detail)
        {
            return Ui.Text(detail, "txtSoftVer") != "";
        }

        /// <summary>Inventories once on the tag page, so that the tag pickers hold the tags.</summary>
        public static void Inventory(TCPConnectDevicesDetailForm detail, int tags)
        {
            Ui.Get<TabControl>(detail, "tabControl1").SelectedIndex = 1;
            Ui.Click(detail, "btnInventory");
            Assert.True(Ui.Pump(() => Ui.Get<ListView>(detail, "listView1").Items.Count == tags), "tags: " + Ui.Get<ListView>(detail, "listView1").Items.Count);
        }
    }
}
