using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DORDALIA.CSVDataStructureConverter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSVDataStructureConverter.Tests
{
    /// <summary>
    /// The program started through its own Main, as a user starts it, on a thread of its own. Test
    /// code runs on that thread; the dialogs that the program opens are answered as a user does.
    /// </summary>
    internal sealed class RunningProgram : IDisposable
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly Thread thread;
        private readonly frmMain main;
        private volatile bool clicking;

        public RunningProgram()
        {
            thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Folder, "CSVDataStructureConverter.exe")));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            main = WaitFor(() => Application.OpenForms.OfType<frmMain>().FirstOrDefault());
            // frmMain_Load ends with ReloadConfig, which sets the licence label.
            WaitFor(() => Find<Label>(main, "lblLicence").Text == "-" ? null : main);
        }

        /// <summary>
        /// Starts the program, accepts the licence from its Licence button and selects the file.
        /// </summary>
        public static RunningProgram WithFile(string fileName)
        {
            var program = new RunningProgram();
            program.Click("btnLicence");
            program.Answer("Yes");
            program.Click("btnSelectFile");
            program.Answer("Open", fileName);
            return program;
        }

        /// <summary>
        /// Writes the text to a new file in the temporary folder and returns its path.
        /// </summary>
        public static string TempFile(string text, string extension = ".csv")
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs the action on the program's thread once the last click has been handled.
        /// </summary>
        public T Run<T>(Func<frmMain, T> action)
        {
            WaitFor(() => clicking ? null : main);
            return (T)main.Invoke(action, main);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a button of the main form without waiting, since the click may open a dialog.
        /// </summary>
        public void Click(string button)
        {
            clicking = true;
            main.BeginInvoke(new Action(() =>
            {
                try { Find<Button>(main, button).PerformClick(); }
                finally { clicking = false; }
            }));
        }

        /// <summary>
        /// Waits for the next dialog, types the file name into it when one is given, presses the
        /// button and returns the dialog's caption.
        /// </summary>
        public string Answer(string button, string fileName = null)
        {
            // A file dialog keeps its window for the next time, so only a visible one is open.
            Form dialog = WaitFor(() => (Form)main.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible))));
            string caption = (string)main.Invoke(new Func<string>(() =>
            {
                List<Control> controls = All(dialog).ToList();
                if (fileName != null) controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return dialog.Text;
            }));
            WaitFor(() => (bool)main.Invoke(new Func<bool>(() => dialog.Visible)) ? null : dialog);
            return caption;
        }

        public frmResults Results()
        {
            return WaitFor(() => Run(m => Application.OpenForms.OfType<frmResults>().FirstOrDefault()));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static T WaitFor<T>(Func<T> find) where T : class
        {
            for (int i = 0; i < 300; i++)
            {
                T found = find();
                if (found != null) return found;
                Thread.Sleep(50);
            }
            throw new TimeoutException("The program did not open the expected window.");
        }

        public void Dispose()
        {
            // Asked once the last click has returned: handled inside a dialog's loop, the exit
            // would end that loop alone and leave the program running.
            WaitFor(() => clicking ? null : main);
            main.BeginInvoke(new Action(() => Application.Exit()));
            thread.Join(10000);
        }
    }
}
