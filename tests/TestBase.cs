using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IMMIS.Tests
{
    /// Each test starts on the database of db/ with its own rows; MessageBoxes are answered from the test.
    public abstract class TestBase : IDisposable
    {
        protected readonly List<string> Messages = new List<string>();
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        Action<Form> onDialog;
        readonly List<Form> seen = new List<Form>();
        readonly Timer timer = new Timer();

        protected TestBase()
        {
            foreach (string t in new[] { "tb_sale", "tb_charge", "tb_meter", "tb_givingplan", "tb_concentrator", "tb_timingplan",
                                         "tb_user", "tb_pricetype", "tb_areacode", "tb_areas", "tb_conlog" })
            {
                Sql("delete from " + t);
            }
            Sql("delete from tb_operator where operatorid <> 1");
            DBOperation.b_M_IsSave = false;
            timer.Interval = 30;
            timer.Tick += Answer;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Dispose();
            }
        }

        /// Answers the next MessageBoxes with these results (then OK), recording their texts.
        protected void Answers(params DialogResult[] results)
        {
            foreach (DialogResult r in results) answers.Enqueue(r);
        }

        /// Hands each other modal dialog that opens to the action once.
        protected void OnDialog(Action<Form> action)
        {
            onDialog = action;
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Field<string>(f, "msgbox_text"));
                    f.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
                else if (f.Modal && !seen.Contains(f) && onDialog != null)
                {
                    seen.Add(f);
                    onDialog(f);
                }
            }
        }

        protected static object Sql(string str_SQL, params object[] values)
        {
            OleDbConnection conn = new OleDbConnection(new DBOperation().str_M_DBConnect);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = str_SQL;
                foreach (object v in values) cmd.Parameters.AddWithValue("@p", v);
                return str_SQL.StartsWith("select") ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        protected static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        protected static void Call(object o, string name, params object[] args)
        {
            MethodInfo mi = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                             .First(m => m.Name == name && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            mi.Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// The main window as the program starts it, with its controls reachable by name.
        protected Form_Main OpenMain()
        {
            DBOperation DBO = new DBOperation();
            int i_Type = 0;
            DBOperation.i_M_OpeID = 1;
            DBO.GetOperatorInfo(1, ref DBOperation.str_M_OpeCode, ref DBOperation.str_M_OpeName, ref i_Type);
            DBOperation.str_M_CompanyName = DBO.GetCompanyName();
            Form_Main f = new Form_Main();
            f.Show();
            Application.DoEvents();
            return f;
        }

        protected static DataGridView Grid(Form f, string name)
        {
            return Field<DataGridView>(f, name);
        }

        /// The text the grid shows in a column (by header) for each row.
        protected static List<string> Column(DataGridView g, string header)
        {
            DataGridViewColumn c = g.Columns.Cast<DataGridViewColumn>().First(x => x.HeaderText == header);
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToList();
        }
    }
}
