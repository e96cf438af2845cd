/*
 * Gives each test a repeatable program: FreshData rebuilds the Data folder from the copy beside
 * the test binaries, Start shows a Form1 on it, and Run supplies the STA thread WinForms needs.
 * Get, Set and Call reach private members by name, while Click and Mouse raise the protected On
 * methods directly. Because a modal dialog blocks the test thread, Answer and its wrappers must be
 * called before the click that opens a dialog; their timer then answers it from inside the
 * dialog's own message loop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SOLTEVIA.Tests
{
    /// <summary>
    /// Test helpers: a fresh Data folder beside Application.StartupPath, the program started as
    /// Program.Main joins it, private members, clicks and mouse input, and dialogs answered from a timer.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Folder of the program assembly, where the shipped Data and the help PDF sit.
        /// </summary>
        public static string Bin { get { return Path.GetDirectoryName(typeof(Form1).Assembly.Location); } }

        public static string Repo { get { return Path.GetFullPath(Path.Combine(Bin, "../../../../..")); } }

        public static string Data { get { return Path.Combine(Application.StartupPath, "Data"); } }

        /// <summary>Lays out the shipped Data again, with the LCD stand-in reporting fbl.</summary>
        public static void FreshData(int fbl = 50, int m = 1, int pm = 1)
        {
            // The Data folder is deleted only when it is not the shipped copy itself, since that
            // copy is the source read just below.
            if (Directory.Exists(Data) && Data != Path.Combine(Bin, "Data"))
                Directory.Delete(Data, true);
            foreach (string file in Directory.GetFiles(Path.Combine(Bin, "Data"), "*", SearchOption.AllDirectories))
            {
                // The path after Bin's Data folder is kept, so subfolders map across:
                // Bin/Data/USBLCD/x lands at Data/USBLCD/x.
                string target = Data + file.Substring(Path.Combine(Bin, "Data").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            // With the defaults the file reads fbl=50, m=1, count=0, ysl=90 and pm=1, one per
            // line.
            File.WriteAllText(Path.Combine(Data, "UsbLcd.txt"), "fbl=" + fbl + "\nm=" + m + "\ncount=0\nysl=90\npm=" + pm + "\n");
            // File.Delete does nothing when the log is absent, so a first run needs no check.
            File.Delete(Path.Combine(Data, "UsbDevice.log"));
        }

        /// <summary>Runs a test body on its own STA thread, as the program's UI thread.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            // Exceptions are caught on the worker thread, because one left unhandled there would
            // end the process instead of failing the test.
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            // The apartment must be set before Start; WinForms controls and dialogs need a
            // single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The caught exception is rethrown wrapped, with its full text and stack as the
            // message, so the test report shows where it was raised.
            if (error != null)
                throw new Exception(error.ToString(), error);
        }

        public static Form1 Start(int fbl = 50, int m = 1, int pm = 1)
        {
            FreshData(fbl, m, pm);
            Form1 form1 = new Form1();
            form1.Show();
            // 200 ms of message pumping lets the load and show handlers run before the test looks
            // at the window.
            Pump(200);
            return form1;
        }

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                // The do-while runs DoEvents at least once, even for 0 ms, and the short sleep
                // keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(5);
            } while (watch.ElapsedMilliseconds < ms);
        }

        public static T Get<T>(object obj, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(obj);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object obj, string name, object value)
        {
            // Unlike Get, this searches only the object's own type; a name not found there makes
            // GetField return null and SetValue fails.
            obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        /// <summary>A click as the user makes it (Button, CheckBox and RadioButton react to OnClick).</summary>
        public static void Click(Control control)
        {
            // OnClick is protected, so it is reached by reflection; the handlers run whether or
            // not the control is visible or focused.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Mouse(Control control, string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // what picks the method, for example "Down" calls OnMouseDown, with one click and no
            // wheel delta.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>Presses the button of that text in a dialog.</summary>
        public static void Press(Control dialog, string text)
        {
            // Only direct children of the dialog are searched.
            foreach (Control control in dialog.Controls)
            {
                if (control is Button && control.Text == text)
                {
                    Click(control);
                    return;
                }
            }
            throw new InvalidOperationException("no button " + text);
        }

        /// <summary>Fills Mono's file dialog with a path and confirms it.</summary>
        public static void AnswerFile(string path)
        {
            Answer(dialog => dialog.Text == "Open" || dialog.Text.StartsWith("Save"), dialog =>
            {
                foreach (Control control in dialog.Controls)
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = path;
                Press(dialog, dialog.Text == "Open" ? "Open" : "Save");
            });
        }

        /// <summary>Confirms the next font or colour dialog as it stands.</summary>
        public static void AnswerOK()
        {
            Answer(dialog => dialog.Text == "Font" || dialog.Text == "Color", dialog => Press(dialog, "OK"));
        }

        /// <summary>Confirms the next message box and gives back its text.</summary>
        public static Func<string> AnswerMessage()
        {
            string text = null;
            // The message box is matched by its class name, and its text is read from the private
            // msgbox_text field before OK is pressed.
            Answer(dialog => dialog.GetType().Name == "MessageBoxForm", dialog =>
            {
                text = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Press(dialog, "OK");
            });
            // text stays null until the dialog has been answered, so the returned function is
            // meant to be read after the click.
            return () => text;
        }

        /// <summary>Answers the next dialog that matches (Mono's dialogs are forms), from a timer.</summary>
        public static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Every 200 ms the open forms are checked again, until one matches.
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only modal forms are considered, so the main window and other non-dialog
                    // forms never match.
                    if (form.Modal && match(form))
                    {
                        // The timer stops before answering so each dialog is answered once, and
                        // the loop returns at once because answering may close the form and change
                        // Application.OpenForms.
                        timer.Stop();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
