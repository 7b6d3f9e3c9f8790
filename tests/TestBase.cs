/*
 * Base for tests that run the real WinForms main window against the shared database. The
 * constructor empties the data tables and starts a 30 ms UI timer. On each tick, Answer records
 * and closes MessageBoxForm instances using queued results, and hands each newly shown modal
 * dialog to the current OnDialog action. Call invokes handlers by reflection and rethrows any
 * exception raised inside a dialog action. This lets a failed assertion in a dialog fail the test
 * instead of leaving the dialog open.
 */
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
        /// <summary>
        /// Texts of every MessageBox answered, in the order they appeared.
        /// </summary>
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Results for coming MessageBoxes; once the queue is empty, OK is used.
        /// </summary>
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// Stays set until replaced, so every later new modal dialog also receives the same action.
        /// </summary>
        Action<Form> onDialog;
        /// <summary>
        /// Once set, every later Call throws with this exception as its inner exception.
        /// </summary>
        Exception dialogError;
        /// <summary>
        /// Dialogs already handed to the action, so repeated ticks do not run it twice on the same
        /// form.
        /// </summary>
        readonly List<Form> seen = new List<Form>();
        /// <summary>
        /// A Forms timer ticks through the UI message loop, so it keeps firing while a handler
        /// started by Call is blocked in a modal dialog's loop.
        /// </summary>
        readonly Timer timer = new Timer();

        protected TestBase()
        {
            // Every test starts from empty data tables.
            foreach (string t in new[] { "tb_sale", "tb_charge", "tb_meter", "tb_givingplan", "tb_concentrator", "tb_timingplan",
                                         "tb_user", "tb_pricetype", "tb_areacode", "tb_areas", "tb_conlog" })
            {
                Sql("delete from " + t);
            }
            // Operator 1 is kept because OpenMain logs in as it.
            Sql("delete from tb_operator where operatorid <> 1");
            // Static fields outlive a test, so this flag is reset for each one.
            DBOperation.b_M_IsSave = false;
            Current = this;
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
                    // Setting DialogResult on the modal box closes it and lets the code that
                    // showed it continue.
                    f.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
                else if (f.Modal && Field<bool>(f, "shown_raised") && !seen.Contains(f) && onDialog != null)
                {
                    // The action is posted to the dialog's message loop rather than run inside the
                    // tick, so it may itself show MessageBoxes or close the dialog while later
                    // ticks keep answering.
                    seen.Add(f);
                    f.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            onDialog(f);
                        }
                        catch (Exception ex)
                        {
                            // The error is kept and the dialog closed so the blocked Call can
                            // return and rethrow it.
                            dialogError = ex;
                            f.Close();
                        }
                    }));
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
                // OleDb binds parameters by position, so values must follow the order of the ?
                // marks; the name @p is not used for matching.
                foreach (object v in values) cmd.Parameters.AddWithValue("@p", v);
                // Only text starting with lowercase select returns a scalar, which is null when no
                // row matches. Any other statement returns the affected row count.
                return str_SQL.StartsWith("select") ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// 小区A/楼栋1/单元1 (values 1/2/3) and 小区B/楼栋2 without units (values 4/5).
        protected static void Areas()
        {
            Sql("insert into tb_areacode(id, companyid, p_id, text, value, type) values(1, 1, 0, '小区A', 1, 1), (2, 1, 1, '楼栋1', 2, 2), (3, 1, 2, '单元1', 3, 3), (4, 1, 0, '小区B', 4, 1), (5, 1, 4, '楼栋2', 5, 2)");
            Sql("insert into tb_areas(id, companyid, name) values(1, 1, '小区A'), (2, 1, '小区B')");
        }

        /// A concentrator and a meter on it; the meter with its user and price when given.
        protected static void Meter(int i_ID, string str_No, int i_ConID, int i_Type, int i_AreaID, int i_Channel, int i_UserID, int i_PriceID)
        {
            // A concentrator is inserted only on its first use, so several meters can share conid
            // 1, which gets the number C1.
            if (Sql("select conid from tb_concentrator where conid = ?", i_ConID) == null)
                Sql("insert into tb_concentrator(conid, companyid, connumber, contype, areaid) values(?, 1, ?, 0, 1)", i_ConID, "C" + i_ConID);
            // i_Channel fills channelid and i_PriceID fills brate.
            Sql("insert into tb_meter(meterid, companyid, meterno, conid, userid, areaid, metertype, protocol, channelid, brate) values(?, 1, ?, ?, ?, ?, ?, 0, ?, ?)",
                i_ID, str_No, i_ConID, i_UserID, i_AreaID, i_Type, i_Channel, i_PriceID);
        }

        protected static T Field<T>(object o, string name)
        {
            // GetField does not return private fields declared on base classes, so each type up
            // the chain is searched in turn.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Call is static and reaches the running test through this. Test parallelization is
        /// disabled for the assembly, so only one test sets Current at a time.
        /// </summary>
        static TestBase Current;

        protected static void Call(object o, string name, params object[] args)
        {
            // With no args, the target is taken to be an event handler (sender, e) and is called
            // with null and EventArgs.Empty. First throws if no method matches the name and
            // parameter count.
            MethodInfo mi = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                             .First(m => m.Name == name && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            mi.Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
            // The check runs after the handler returns, which for a modal dialog is after the
            // timer-driven action has closed it.
            if (Current.dialogError != null)
            {
                throw new Exception("dialog", Current.dialogError);
            }
        }

        /// The main window as the program starts it, with its controls reachable by name.
        protected Form_Main OpenMain()
        {
            DBOperation DBO = new DBOperation();
            int i_Type = 0;
            // Logs in as operator 1 through the static session fields and fills its code, name and
            // the company name before the window is created.
            DBOperation.i_M_OpeID = 1;
            DBO.GetOperatorInfo(1, ref DBOperation.str_M_OpeCode, ref DBOperation.str_M_OpeName, ref i_Type);
            DBOperation.str_M_CompanyName = DBO.GetCompanyName();
            Form_Main f = new Form_Main();
            f.Show();
            // Lets pending window messages run so the form has loaded before the test touches its
            // controls.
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
            // Matches the header text exactly, and First throws if no column has it.
            // FormattedValue returns display text such as 2.50元.
            DataGridViewColumn c = g.Columns.Cast<DataGridViewColumn>().First(x => x.HeaderText == header);
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToList();
        }
    }
}
