using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 数据分析处理软件;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>Starts the SQL Server stand-in with the schema and the sample rows on the port of ConnStr.</summary>
    public class StandIn : IDisposable
    {
        /// <summary>
        /// The server process, held until Dispose kills it.
        /// </summary>
        readonly Process server;

        public StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output directory until a folder holds stubs/tds_server.py; the
            // script and SQL files are then given relative to it. If no ancestor has it,
            // GetDirectoryName ends at null and Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "stubs", "tds_server.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            // DataSource must read host,port; a data source of localhost,14330 yields 14330, and
            // one without a comma makes the index throw.
            string port = new SqlConnectionStringBuilder(ConnStr).DataSource.Split(',')[1];
            server = Process.Start(new ProcessStartInfo("python3", "stubs/tds_server.py --port " + port + " src/FlowData.sql stubs/sample_rows.sql")
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the server writes its first line, failing the fixture unless it starts
            // with listening, so no test connects before the port is open.
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        /// <summary>
        /// Read from the test assembly's configuration file.
        /// </summary>
        public static string ConnStr => ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString;

        public static void Exec(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnStr))
            {
                conn.Open();
                // Each statement gets its own connection, opened here and closed when the using
                // block ends.
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    /// <summary>
    /// Classes marked with this collection name share one StandIn, created before their first test
    /// and disposed after their last.
    /// </summary>
    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn> { }

    static class Ui
    {
        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents runs the messages queued by Show, such as Load and first painting, before
            // the form is returned.
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(this Form form, string name) where T : Control
        {
            // Single throws unless exactly one control has that name, and the cast throws if it
            // has another type.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Raises the control's Leave event, as moving the focus away does.</summary>
        public static void RaiseLeave(this Control control)
        {
            // Invoking the protected OnLeave raises Leave to the control's handlers.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs action, closing every MessageBox it opens; returns the last one's text, or null.</summary>
        public static string CloseMessageBoxes(Action action)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, and MessageBox.Show runs its own
            // message loop, so ticks arrive while a box blocks action.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Every open form other than Form1 is treated as a message box; the array copy
                // lets Close change OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToArray())
                {
                    FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Takes the private msgbox_text field when the box type has one, else its
                    // caption; each box overwrites text, so the last one wins.
                    text = field != null ? (string)field.GetValue(box) : box.Text;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the ticks even when action throws, so no later test
                // has its forms closed.
                timer.Dispose();
            }
            return text;
        }
    }
}
