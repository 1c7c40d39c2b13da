namespace THAWModTool.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Each test gets its own current directory, where config.ini and new scripts are written, and
    /// drives a real Form1 through its private controls.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "thaw-" + Guid.NewGuid().ToString("N"));
        protected Form1 Form;

        /// <summary>
        /// The texts of the message boxes answered so far.
        /// </summary>
        protected readonly List<string> Boxes = new List<string>();

        /// <summary>
        /// How message boxes are answered, and which file the open-file dialog is given.
        /// </summary>
        protected DialogResult Reply = DialogResult.OK;
        protected string FileToOpen;

        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

        protected FormTest()
        {
            Directory.CreateDirectory(this.Dir);
            Environment.CurrentDirectory = this.Dir;
            this.answerer.Interval = 50;
            this.answerer.Tick += delegate { this.AnswerDialogs(); };
        }

        protected RichTextBox Editor
        {
            get { return this.Get<RichTextBox>("ScriptText"); }
        }

        protected Color ColorAt(int index)
        {
            this.Editor.Select(index, 1);
            return this.Editor.SelectionColor;
        }

        protected Form1 Open()
        {
            this.answerer.Start();
            this.Form = new Form1();
            this.Form.Show();
            Application.DoEvents();
            return this.Form;
        }

        protected T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
        }

        /// <summary>
        /// Clicks a button, or checks a check box, after selecting the tab page that holds it.
        /// </summary>
        protected void Click(string control)
        {
            Control c = this.Get<Control>(control);
            TabPage page = c.Parent as TabPage;
            if (page != null)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
            if (c is CheckBox)
            {
                ((CheckBox)c).Checked = !((CheckBox)c).Checked;
            }
            else
            {
                ((Button)c).PerformClick();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Types the text at the control's caret, each key as a WM_CHAR message.
        /// </summary>
        protected static void Type(Control control, string text)
        {
            MethodInfo wndProc = control.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in text)
            {
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            }
        }

        /// <summary>
        /// Pumps messages, so the form's timers run, until the condition holds or time runs out.
        /// </summary>
        protected static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            this.answerer.Dispose();
            if (this.Form != null)
            {
                this.Form.Close();
                this.Form.Dispose();
            }
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(this.Dir, true);
        }

        /// <summary>
        /// Answers each open message box with Reply and fills the open-file dialog with FileToOpen.
        /// </summary>
        private void AnswerDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo owner = open.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                FileDialog dialog = owner == null ? null : owner.GetValue(open) as FileDialog;
                if (text != null && open.DialogResult == DialogResult.None)
                {
                    this.Boxes.Add((string)text.GetValue(open));
                    open.DialogResult = this.Reply;
                }
                else if (dialog != null && open.Visible)
                {
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = this.FileToOpen;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
