using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Fenrodex.Peldavia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peldavia.Tests
{
    /// <summary>
    /// The program's main window as a user starts it, in the tests' working folder (config.xml,
    /// actions.xml and COM3, the simulated controller, are there). It also answers the modal
    /// dialogs the program opens, from its start on: message boxes are recorded and answered with
    /// Reply, and a handler given to On answers the next form of its type.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Reply = DialogResult.OK;
        /// <summary>
        /// How long, in ms, the message boxes stay open before Reply answers them, as a user
        /// reading them.
        /// </summary>
        public int ReplyDelay;
        private readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();
        private Exception failure;
        private readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();

        public App() : this(null)
        {
        }

        /// <summary>
        /// Starts the program once before has set the answers or files that its start needs.
        /// </summary>
        public App(Action<App> before)
        {
            answer.Interval = 50;
            answer.Tick += answerDialogs;
            answer.Start();
            // An empty week, as the program leaves it after its first start; a test that wants
            // it missing removes it in before.
            if (!File.Exists("curtainCall.xml"))
                new XElement("events", Enum.GetNames(typeof(DayOfWeek)).Select(d => new XElement("day", new XAttribute("name", d)))).Save("curtainCall.xml");
            if (before != null)
                before(this);
            Form = new Form1();
            Form.Show();
            Pump(100);
        }

        public ACModbus Modbus
        {
            get { return Find<ACModbus>("acModbus1"); }
        }

        public static string Port
        {
            get { return Path.GetFullPath("COM3"); }
        }

        /// <summary>
        /// One of Form1's controls.
        /// </summary>
        public T Find<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public static T Field<T>(object target, string name)
        {
            FieldInfo field = null;
            for (Type t = target.GetType(); field == null; t = t.BaseType)
                field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            return (T)field.GetValue(target);
        }

        /// <summary>
        /// Raises a control's own event the way a user's action would, through its protected
        /// On... method.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            MethodInfo method = null;
            for (Type t = control.GetType(); method == null; t = t.BaseType)
                method = t.GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            method.Invoke(control, new object[] { e });
        }

        public void On<T>(Action<T> handler) where T : Form
        {
            handlers[typeof(T).Name] = f => handler((T)f);
        }

        /// <summary>
        /// Answers the next file dialog with this file.
        /// </summary>
        public void OnFile(string path)
        {
            handlers["DialogForm"] = f =>
            {
                object dialog = Field<object>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        /// <summary>
        /// Ticks a port in the port list, as a user does, once the list shows it.
        /// </summary>
        public void TickPort(string name, bool check)
        {
            CheckedListBox ports = Find<CheckedListBox>("checkedListCommPorts");
            Until(() => ports.Items.Contains(name));
            int index = ports.Items.IndexOf(name);
            ports.SetItemChecked(index, check);
            ports.SelectedIndex = -1;
            ports.SelectedIndex = index;
        }

        /// <summary>
        /// Connects the way Form1 does when the port is ticked, and lets the map be read.
        /// </summary>
        public ACModbus Connect()
        {
            ACModbus modbus = Modbus;
            modbus.connect("COM3", 9600);
            Assert.True(modbus.port.IsOpen);
            Poll(2);
            return modbus;
        }

        /// <summary>
        /// Polls as Form1's timer2 does, and returns the last report.
        /// </summary>
        public string Poll(int times)
        {
            string report = "";
            for (int i = 0; i < times; i++)
                report = Modbus.updatePoll();
            return report;
        }

        /// <summary>
        /// Runs the message loop until the condition holds, for 8 s at most.
        /// </summary>
        public static bool Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 8000)
                Pump(50);
            return condition();
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Makes the simulated controller report these input registers, then waits for it to
        /// read them. An empty call ends the overrides.
        /// </summary>
        public static void Override(params string[] lines)
        {
            File.WriteAllLines(Environment.GetEnvironmentVariable("CONTROLLER_OVERRIDE"), lines);
            Thread.Sleep(2100);
        }

        /// <summary>
        /// Puts another config.xml in place for the App started inside, and the shipped one back
        /// afterwards.
        /// </summary>
        public static IDisposable Config(XDocument config)
        {
            File.Copy("config.xml", "config.xml.shipped", true);
            config.Save("config.xml");
            return new Restore(() => File.Copy("config.xml.shipped", "config.xml", true));
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action restore;

            public Restore(Action action)
            {
                restore = action;
            }

            public void Dispose()
            {
                restore();
            }
        }

        private void answerDialogs(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                Action<Form> handler;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    if ((ReplyDelay -= answer.Interval) > 0)
                        continue;
                    Messages.Add(f.Text + ": " + Field<string>(f, "msgbox_text"));
                    f.DialogResult = Reply;
                }
                else if (handlers.TryGetValue(f.GetType().Name, out handler))
                {
                    handlers.Remove(f.GetType().Name);
                    try
                    {
                        handler(f);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (f.Modal)
                {
                    failure = new Exception("Unexpected dialog " + f.GetType().Name + " " + f.Text);
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            Modbus.disconnect();
            Form.Close();
            Form.Dispose();
            answer.Dispose();
            if (failure != null)
                throw new Exception("A dialog's check failed", failure);
        }
    }
}
