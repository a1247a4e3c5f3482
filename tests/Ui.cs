/*
 * Gives the tests one hidden host form on a background STA thread whose message loop runs each UI
 * action, plus reflection helpers that read and set private fields, call private methods and click
 * designer buttons. Dialogs are answered by Windows Forms timers that tick on that thread while a
 * modal loop blocks the action, so these helpers are meant to be called inside Run. RunCheck
 * drives a check synchronously and records what the progress grid showed, and Site serves fixed
 * pages over HttpListener. Parallel test runs are turned off because tests share the UI thread,
 * the ConfigInfo instance and the working folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELSAVO.Tests
{
    /// <summary>Runs the forms on one UI thread, as the program does, and reaches their private parts.</summary>
    static class Ui
    {
        /// <summary>
        /// Created on first use of Ui, so the UI thread starts before any test needs it and lives
        /// as long as the test process.
        /// </summary>
        static readonly Form host = StartHost();

        /// <summary>
        /// Starts a message loop around a hidden form on its own thread and returns that form once
        /// its Load has run, so BeginInvoke on it has a running loop to reach.
        /// </summary>
        static Form StartHost()
        {
            // The program joins file names to BaseDirectory, which ends with a separator when it
            // runs on its own; the test host's domain gives it without one.
            string appBase = AppDomain.CurrentDomain.BaseDirectory;
            // When the base lacks a trailing slash, the domain's private setup object is reached
            // by reflection and given the base with one appended.
            if (!appBase.EndsWith("/"))
                ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(AppDomain.CurrentDomain)).ApplicationBase = appBase + "/";

            Form form = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // The host form stays out of the taskbar and is hidden as soon as it loads; it
                // exists only to own the message loop.
                form = new Form { ShowInTaskbar = false };
                // ready is set from Load, so StartHost doesn't return until Application.Run has
                // begun pumping messages.
                form.Load += delegate { form.Visible = false; ready.Set(); };
                Application.Run(form);
            });
            // As a background thread it doesn't keep the test process alive after the tests end.
            thread.IsBackground = true;
            // Windows Forms and its dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return form;
        }

        /// <summary>
        /// Runs the action on the UI thread and blocks the caller until it finishes. Any exception
        /// is rethrown wrapped, keeping its message, with the original in InnerException.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            IAsyncResult done = host.BeginInvoke((MethodInvoker)delegate
            {
                try { action(); } catch (Exception ex) { error = ex; }
            });
            // A dialog left open would block the action forever, so after three minutes the texts
            // held by the open forms are reported to show which one.
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("The UI thread did not finish: " + string.Join(" | ", OpenFormTexts()));
            if (error != null)
                throw new Exception(error.Message, error);
        }

        static List<string> OpenFormTexts()
        {
            List<string> texts = new List<string>();
            // Takes a snapshot of the open forms, since this runs on the test thread while the UI
            // thread may still be changing the collection.
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                foreach (string text in StringFields(form))
                    texts.Add(form.GetType().Name + ": " + text);
            return texts;
        }

        /// <summary>The non-empty texts a form holds in its private string fields (a message box's message).</summary>
        static IEnumerable<string> StringFields(Form form)
        {
            // GetFields with NonPublic returns the private fields declared on the form's own type,
            // not those private to its base classes.
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.FieldType == typeof(string) && field.GetValue(form) is string text && text.Length > 0)
                    yield return text;
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a field by name on the runtime type, public or not. With a wrong name,
            // GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // Invokes a method by name, so exceptions from it arrive wrapped in
            // TargetInvocationException, and an overloaded name makes GetMethod throw.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Clicks a designer button of a form, as the user would.</summary>
        public static void Click(object owner, string button)
        {
            // PerformClick raises the click only when the button can be selected, so its form must
            // be shown.
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Runs the action while every message box it opens is read and closed; returns their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside a message box's modal loop. That lets the box be read and closed while the
            // action is blocked in it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Copied before the loop because Close removes forms from OpenForms.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    foreach (string text in StringFields(form))
                        if (text != form.Text)
                            texts.Add(text);
                    form.Close();
                }
            };
            timer.Start();
            // The timer is stopped even when the action throws, so it can't close message boxes of
            // later steps.
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Answers the next dialog of type T once it shows, as the user would.</summary>
        public static void WhenShown<T>(Action<T> answer, string typeName = null) where T : Form
        {
            // Polls every 100 ms and answers only the first match. With no matching form it keeps
            // polling.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    // Modal is true only for a form shown with ShowDialog, so forms opened with
                    // Show are passed over.
                    if (form is T && form.Visible && form.Modal && (typeName == null || form.GetType().Name == typeName))
                    {
                        // Stopped before answering, so a slow answer can't be started again by a
                        // later tick.
                        timer.Stop();
                        timer.Dispose();
                        answer((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Types a file name into the next open-file dialog and opens it.</summary>
        public static void WhenFileDialogShown(string fileName)
        {
            WhenShown<Form>(dialog =>
            {
                // The visible, enabled, editable combo box is taken as the file name box.
                foreach (Control control in All(dialog))
                    if (control is ComboBox && control.Visible && control.Enabled && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = fileName;
                // Button captions may carry & for a mnemonic, so it is removed before comparing
                // with Open.
                foreach (Control control in All(dialog))
                    if (control is Button && control.Text.Replace("&", "") == "Open")
                        ((Button)control).PerformClick();
            }, "DialogForm");
        }

        /// <summary>
        /// Yields every descendant control depth first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>Selects a data row of a grid, as a click on it does.</summary>
        public static void SelectRow(C1.Win.C1FlexGrid.C1FlexGrid grid, int row)
        {
            // The grid's first child control is a DataGridView whose rows start at the first data
            // row, so grid row n is view row n - 1 (grid row 0 is the header).
            DataGridView view = (DataGridView)grid.Controls[0];
            view.CurrentCell = view.Rows[row - 1].Cells[0];
        }

        /// <summary>
        /// Lets the non-generic FormCollection be enumerated as forms for the List copies above.
        /// </summary>
        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }

        /// <summary>A fresh project folder, set as the program's setting.</summary>
        public static string NewProjectFolder()
        {
            // A GUID in the name keeps the folders of different runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "telsavo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Reset first so settings from an earlier test don't carry over.
            ConfigInfo.Instance.Reset();
            ConfigInfo.Instance.ProjectFolder = folder;
            // css-validator.jar is started by a bare name from the working folder: the program's.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return folder;
        }

        /// <summary>The main window, shown past its beta notice.</summary>
        public static MainForm NewMainForm()
        {
            MainForm form = new MainForm();
            // Armed before Show, so the timer is already polling when the modal notice opens.
            WhenShown<BetaPopupForm>(beta => Click(beta, "c1ButtonOK"));
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs a check as the ribbon handlers do once their dialog is confirmed; returns the rows
        /// the progress window showed (it is closed at the end), column name to value.
        /// </summary>
        public static List<Dictionary<string, object>> RunCheck(MainForm form, eCheckType type)
        {
            ConfigInfo info = ConfigInfo.Instance;
            // A fresh progress window gets the project's name, address and link limits, then goes
            // into the form's private formProgress field so the check uses this window.
            ProgressForm progress = new ProgressForm();
            progress.SetProjectInfo(type, form.strProjectName, form.strCheckURI, info.CheckLink, info.MaxDepth, info.MaxPages);
            SetField(form, "formProgress", progress);
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            DataGridView view = (DataGridView)Field<C1.Win.C1FlexGrid.C1FlexGrid>(progress, "c1FlexGrid1").Controls[0];
            // Each cell change in the progress grid is recorded under its view row, with the list
            // grown to reach that row. A later value for the same column overwrites the earlier
            // one.
            view.CellValueChanged += (sender, e) =>
            {
                while (rows.Count <= e.RowIndex)
                    rows.Add(new Dictionary<string, object>());
                rows[e.RowIndex][view.Columns[e.ColumnIndex].Name] = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            };
            form.currentCheckType = type;
            // ThreadProcHtml runs on the caller's thread, so RunCheck returns only after the check
            // ends.
            form.ThreadProcHtml(form);
            return rows;
        }
    }

    /// <summary>A small site on 127.0.0.1, served by the test itself.</summary>
    sealed class Site : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> pages;

        public Site(Dictionary<string, string> pages)
        {
            this.pages = pages;
            // Tries ports upward from a random start between 18400 and 18899 until Start succeeds.
            // A taken port raises HttpListenerException and the next port is tried, with the
            // prefix list cleared each time.
            for (int port = 18400 + new Random().Next(500); ; port++)
            {
                try
                {
                    Root = "http://127.0.0.1:" + port + "/";
                    listener.Prefixes.Clear();
                    listener.Prefixes.Add(Root);
                    listener.Start();
                    break;
                }
                catch (HttpListenerException) { }
            }
            // Serve runs on a background thread until the listener is closed.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Root { get; private set; }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                // The page key is the path without its leading slash, so the root is the empty
                // key.
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                string text;
                if (pages.TryGetValue(path, out text))
                {
                    byte[] body = Encoding.UTF8.GetBytes(text.Replace("{root}", Root).Replace("{port}", Root.Split(':')[2].TrimEnd('/')));
                    // Paths ending in .css are served as text/css, all others as UTF-8 HTML.
                    context.Response.ContentType = path.EndsWith(".css") ? "text/css" : "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    // Unknown paths get a 404 with an empty body.
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// Closing the listener also ends the Serve loop.
        /// </summary>
        public void Dispose() { listener.Close(); }
    }
}
