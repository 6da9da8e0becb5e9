/*
 * Runs MainForm on one STA thread with a message loop that every test shares, and lets test code
 * drive it from the test thread. Start creates that thread once; Open saves connection settings
 * and shows a new form on it; Do, Post and WaitFor send work to the loop, and reflection helpers
 * reach private controls and click handlers by name. Modal dialogs are reached by posting the
 * click with Post and then answering with Dialog or FileDialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TTR_01.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TTR_01.Tests
{
    //* Основа тестов: MainForm в своем потоке форм, связь со стендом прибора на /dev/ttyS90
    public class UiTest : IDisposable
    {
        public const string Port = "/dev/ttyS90";
        static Control host;
        static Exception error;
        protected MainForm form;

        //* Поток форм запускается при первом тесте
        static void Start()
        {
            if(host != null)
                return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // Unhandled exceptions from the form thread's loop are kept here, and WaitFor
                // fails the test on its next poll.
                Application.ThreadException += (s, e) => error = e.Exception;
                host = new Control();
                // Reading Handle creates the window handle, which Invoke and BeginInvoke on host
                // need.
                IntPtr handle = host.Handle;
                ready.Set();
                // Application.Run without a form keeps the loop going for the life of the process;
                // IsBackground lets the process end anyway.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }
        public UiTest()
        {
            form = Open(Port);
        }
        public void Dispose()
        {
            Do(() => form.Close());
        }
        //* MainForm, как ее запускает Program, с сохраненными настройками связи
        protected static MainForm Open(string port)
        {
            Start();
            Settings.Default.ComPortName = port;
            Settings.Default.UartSpeed = 115200;
            Settings.Default.ModbusAddr = 247;
            Settings.Default.WaitPeriod = 1;
            Settings.Default.PortStopBits = 1;
            Settings.Default.Save();
            return Do(() => { MainForm f = new MainForm(); f.Show(); return f; });
        }
        protected static T Do<T>(Func<T> f)
        {
            // Invoke blocks until f has run on the form thread and passes its result back.
            return (T)host.Invoke(f);
        }
        protected static void Do(Action a)
        {
            host.Invoke(a);
        }
        //* Для модальных окон: вызов не ждет их закрытия
        protected static void Post(Action a)
        {
            host.BeginInvoke(a);
        }
        protected static void WaitFor(Func<bool> cond, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition runs on the form thread every 50 ms; with the default 30 seconds that
            // is about 600 checks before the timeout assertion fails.
            while(!Do(cond))
            {
                Assert.Null(error);
                Assert.True(DateTime.Now < end, "не дождались");
                Thread.Sleep(50);
            }
        }
        protected static object Field(object o, string name)
        {
            // GetField does not return private fields declared in base classes, so each type up
            // the chain is searched.
            for(Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if(f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }
        protected static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
        protected T Get<T>(string name)
        {
            return (T)Field(form, name);
        }
        //* Обработчик кнопки формы, как при клике
        protected void Click(string handler)
        {
            Do(() => Call(form, handler, null, EventArgs.Empty));
        }
        protected void Check(string checkBox, bool on)
        {
            Do(() => Get<CheckBox>(checkBox).Checked = on);
        }
        protected Color ColorOf(string control)
        {
            return Do(() => Get<Control>(control).BackColor);
        }
        protected string Message()
        {
            return Do(() => Get<Label>("lbMessage").Text);
        }
        protected string Log()
        {
            return Do(() => Get<TextBox>("tbLog").Text);
        }
        //* Значение из таблицы элемента (Get_DataTable)
        protected string Cell(string control, int row, int col = 1)
        {
            return Do(() => Convert.ToString(((DataTable)Call(Get<Control>(control), "Get_DataTable")).Rows[row][col]));
        }
        //* Ждать результат кнопки: зеленый или красный
        protected bool Result(string control)
        {
            // The control only counts as done once its BackColor is one of the two result colors,
            // so a caller that runs the same button again resets the color to Empty first.
            WaitFor(() => ColorOf(control) == Color.LightGreen || ColorOf(control) == Color.Tomato);
            return ColorOf(control) == Color.LightGreen;
        }
        //* Ждать модальное окно и ответить в нем
        protected static void Dialog(Action<Form> act)
        {
            Form dlg = null;
            // The last modal form in Application.OpenForms is taken as the dialog.
            WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)) != null);
            Do(() => act(dlg));
        }
        protected static void FileDialog(string path)
        {
            Dialog(f =>
            {
                // The editable combo box is used as the file name field, and the button labelled
                // Save or Open confirms it.
                Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(f, b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }
        protected static T Find<T>(Control c, Func<T, bool> match) where T : Control
        {
            foreach(Control k in c.Controls)
            {
                // Depth first in Controls order: a child of type T that fails match is still
                // searched inside; null comes back when nothing matches.
                T t = (k as T != null && match((T)k)) ? (T)k : Find(k, match);
                if(t != null)
                    return t;
            }
            return null;
        }
    }
}
