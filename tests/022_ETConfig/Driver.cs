using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ETConfig.Tests
{
    /// <summary>Runs the tool's forms on an STA thread and reaches their members the way its handlers do.</summary>
    static class Driver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "etconfig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        public static void OnSta(Action a)
        {
            Exception err = null;
            string cwd = Environment.CurrentDirectory;
            var t = new Thread(() => { try { a(); } catch (Exception e) { err = e; } });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            bool done = t.Join(120000);
            Environment.CurrentDirectory = cwd;     // Form1_Load enters the initial folder
            if (!done) throw new Exception("blocked: " + CloseAll());
            if (err != null) throw new Exception("failed on the UI thread", err);
        }

        /// <summary>Names (and the message of) the forms left open by a blocked step, and closes them.</summary>
        static string CloseAll()
        {
            string seen = "";
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                try
                {
                    f.Invoke((Action)(() =>
                    {
                        seen += f.GetType().Name + " '" + f.Text + "'";
                        foreach (FieldInfo fi in f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string)))
                            seen += " " + fi.GetValue(f);
                        seen += "; ";
                        if (!(f is Form1)) f.Close();
                    }));
                }
                catch (Exception) { }
            }
            return seen;
        }

        static MemberInfo Member(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetField(name, Any) ?? t.GetProperty(name, Any);
                if (m != null) return m;
            }
            throw new MissingMemberException(name);
        }

        public static T Get<T>(object o, string name)
        {
            MemberInfo m = Member(o.GetType(), name);
            return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(o) : ((PropertyInfo)m).GetValue(o, null));
        }

        public static void Set(object o, string name, object value)
        {
            MemberInfo m = Member(o.GetType(), name);
            if (m is FieldInfo) ((FieldInfo)m).SetValue(o, value); else ((PropertyInfo)m).SetValue(o, value, null);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (mi != null)
                {
                    try { return mi.Invoke(o is Type ? null : o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(name);
        }

        public static void Click(object form, string handler) { Call(form, handler, form, EventArgs.Empty); }

        /// <summary>Opens the tool's main form on a configuration file and folder, as Program.MainCore does.</summary>
        public static Form1 Open(string xml, string dir)
        {
            Form1 f = new Form1();
            f.XMLConfigFile = xml;
            f.InitialDir = dir;
            f.Show();
            Application.DoEvents();
            Prepare(f);
            return f;
        }

        /// <summary>Every 50 ms: when a visible form of this name is open, runs the step on it once (after the tick, so a modal dialog the step opens keeps the timer going).</summary>
        public static System.Windows.Forms.Timer When<TForm>(Action<TForm> step) where TForm : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TForm f = Application.OpenForms.OfType<TForm>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                f.BeginInvoke((Action)(() => { Prepare(f); step(f); }));
            };
            timer.Start();
            return timer;
        }

        /// <summary>The UA shared folder box checks its folder when it loses the focus (a message box when
        /// absent): the user's entry is an existing folder.</summary>
        static void Prepare(Form f)
        {
            if (f is Form1) Get<TextBox>(f, "textBox_UAServerName").Text = Path.GetTempPath();
        }

        /// <summary>The SQL data and logs paths and the playback SQL data path the user sets on the system page (Verify asks for them).</summary>
        public static void SqlPaths(Form1 f, string dir)
        {
            string data = Path.Combine(dir, "sqldata"), logs = Path.Combine(dir, "sqllogs");
            Get<Control>(f, "buttonEditSqlDataPath").Text = data;
            Get<Control>(f, "buttonEditSqlLogsDataPath").Text = logs;
            Get<Control>(f, "buttonEditPBSqlDataPath").Text = data;
            ConfigState cs = Get<ConfigState>(f, "currentConfigState");
            cs.sqlDataPath = data;
            cs.sqlLogsDataPath = logs;
            cs.playback.SqlDataPath = data;
        }

        public static string Log(Form1 f) { return Get<TextBox>(f, "textBoxResults").Text + "\n" + Get<TextBox>(f, "textBoxResults2").Text; }
    }
}
