/*
 * Wraps the program's database reads and writes over OLE DB, together with static state that the
 * forms share: login and operator values, numeric codes, and in-memory caches of the three-level
 * area tree, users, concentrators and prices. Each data method builds its SQL, opens its own
 * connection from str_M_DBConnect, and closes and disposes it in a finally block. Most methods
 * report failure by returning false, many after showing an error box. GetTreeListInfo,
 * GetUserInfo(int), GetPriceInfoA and the combo-box helpers read only the static caches, so
 * GetTreeList, GetUserList or GetPriceList must run first. The reading methods of one instance
 * share DS_Data and clear it before each fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace IMMIS
{
    class DBOperation
    {
        /// <summary>
        /// Company key that most queries add as companyid=...; it is public and static, so changing
        /// it switches which company's rows every instance sees.
        /// </summary>
        public static int i_Con_CompanyID = 1;
        /// <summary>
        /// Catalog name the constructor places into the connection string.
        /// </summary>
        private const string str_Con_DB = "SQLDJ003";
        private const string str_Con_UID = "sa";

        private const string str_Con_IP = "203.0.113.10,54321";
        private const string str_Con_Password = "<password>";

        private const int i_Con_SaleSate0 = 0;
        private const int i_Con_SaleSate1 = 1;
        private const int i_Con_Succ = 0;
        private const int i_Con_Fail = 1;
        
        /// <summary>
        /// Connection string built once per instance in the constructor; each method opens a fresh
        /// connection from it.
        /// </summary>
        public string str_M_DBConnect;  
        private AppFun AF = new AppFun();
        /// <summary>
        /// Result buffer shared by the reading methods of this instance. A later call on the same
        /// instance overwrites whatever an earlier call left in it.
        /// </summary>
        private DataSet DS_Data = new DataSet();

        /// <summary>
        /// Static int codes that are written to or compared with database columns. ConJC stores
        /// i_Con_ConPlanState0 in planstate, ChargeValue stores i_Con_ChargeNot as ChargeType, and
        /// the charge queries filter on i_Con_ChargeNot and i_Con_ChargeFin. They are not readonly,
        /// so any code can change them.
        /// </summary>
        public static int i_Con_ConPlan0 = 0;       //计划消息
        public static int i_Con_ConPlan1 = 1;

        public static int i_Con_ConPlan2 = 2;
        public static int i_Con_ConPlan3 = 3;
        public static int i_Con_ConPlanState0 = 0;   //计划消息待执行
        public static int i_Con_ConPlanState1 = 1;   //计划消息已完成
        public static int i_Con_MeterPlan0 = 0;       //计划消息
        public static int i_Con_MeterPlan1 = 1;
        public static int i_Con_MeterPlanState0 = 0;   //计划消息待执行
        public static int i_Con_MeterPlanState1 = 1;   //计划消息已完成
        /// <summary>
        /// ChargeValue inserts new charges as i_Con_ChargeNot. GetChargeTimes looks only at
        /// i_Con_ChargeFin rows, and IsChargeTimes only at i_Con_ChargeNot rows.
        /// </summary>
        public static int i_Con_ChargeNot = 0;       //继续计费
        public static int i_Con_ChargeFin = 1;       //终止计费
        public static int i_Con_NotLogin = 0;       //未登录
        public static int i_Con_Login = 1;           //已登录
        public static int i_OpeType = 0;            //1管理员 0普通用户
        public static int i_Con_Add = 0;           //增加
        public static int i_Con_Modify = 1;           //修改
        public static int i_Con_MBUS = 0;
        public static int i_Con_DTU = 2;
        public static int i_Con_GPRSM = 3;
        public static int i_Con_HMeter = 0;
        public static int i_Con_WMeter = 1;
        public static int i_Con_VMeter = 2;
        public static int i_Con_LMeter = 3;

        public static int i_TreeType = 0;            //小区类型(0银行、1酒店、2小区)
        /// <summary>
        /// Type values of tb_areacode rows. GetTreeList uses them to sort rows into the level 1, 2
        /// or 3 lists, and GerTreeValue1/2/3 filter on them.
        /// </summary>
        public static int i_Con_Tree1 = 1;            //小区名称、银行名称
        public static int i_Con_Tree2 = 2;            //楼栋名称、银行名称
        public static int i_Con_Tree3 = 3;            //单元名称、网点名称

        public static string str_M_Tree1 = "";          //小区名称、银行名称
        public static string str_M_Tree2 = "";          //楼栋名称、银行名称
        public static string str_M_Tree3 = "";          //单元名称、网点名称

        public static bool b_M_IsSave = false;         //是否保存
        public static string str_M_CompanyName = "";    //公司名称

        public static string str_M_OpeName = "";        //操作员姓名
        public static string str_M_OpeCode = "";        //操作员代码
        public static int i_M_OpeID = 0;               //操作员ID

        public static int i_M_ModifyID = 0;             //用于页面修改
        //用户IDList,用户名List
        public static List<int> i_M_ConID = new List<int>();
        public static List<string> str_M_ConCode = new List<string>();
        /// <summary>
        /// Parallel user caches filled by GetUserList and read by GetUserInfo(int); index i of both
        /// lists is the same user.
        /// </summary>
        public static List<int> i_M_UserID = new List<int>();
        public static List<string> str_M_UserName = new List<string>();
        /// <summary>
        /// Area tree caches filled by GetTreeList, with one triple of lists per level. At index i,
        /// PIDn is the parent's value, Textn the trimmed name and Valuen the node's own value. A
        /// child belongs to a parent when its PID equals that parent's Value.
        /// </summary>
        public static List<int> i_M_PID1 = new List<int>();
        public static List<string> str_M_Text1 = new List<string>();
        public static List<int> i_M_Value1 = new List<int>();
        public static List<int> i_M_PID2 = new List<int>();
        public static List<string> str_M_Text2 = new List<string>();
        public static List<int> i_M_Value2 = new List<int>();
        public static List<int> i_M_PID3 = new List<int>();
        public static List<string> str_M_Text3 = new List<string>();
        public static List<int> i_M_Value3 = new List<int>();
        //价格ID, 价格Name,ArrayList
        public static List<int> i_M_PriceID = new List<int>();
        public static List<string> str_M_PriceName = new List<string>();
        public static List<double> d_M_Price = new List<double>();

        public static int i_Con_DJ = 0;
        public static int i_Con_LX = 1;
        public static int i_Con_HZ = 2;
        public static int i_Con_JH = 3;
        public static int i_Con_PDJ = 5;

        /// <summary>
        /// Builds the SQLOLEDB connection string. The server comes from the DBServer app setting;
        /// the catalog, user id and password come from the constants.
        /// </summary>
        public DBOperation()
        {
            str_M_DBConnect = String.Format("Provider = SQLOLEDB; Persist Security Info=False; Data Source = {0}; initial catalog = {1}; User ID = {2}; Password = {3};",
                                                                        System.Configuration.ConfigurationManager.AppSettings["DBServer"], str_Con_DB, str_Con_UID, str_Con_Password);
        }

        /// <summary>
        /// Returns the next free integer key as the column maximum plus one. An empty table gives
        /// 1; a maximum of 41 gives 42. Table and column names are inserted into the SQL text as
        /// given. A connection failure shows the message box and returns false.
        /// </summary>
        public bool GetOleMaxID(string str_TableName, string str_ColName, ref int i_ID)
        {
            object obj = null;

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "select max(" + str_ColName + ") from " + str_TableName;
            try
            {
                myConnection.Open();
                obj = myCommand.ExecuteScalar();
                // MAX over no rows still returns one row holding NULL, which arrives as DBNull;
                // this branch is how the empty-table case is detected.
                if (obj == System.DBNull.Value)
                {
                    i_ID = 1;
                }
                else
                {
                    i_ID = Convert.ToInt32(obj) + 1;
                }
                return true;
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns true when no row of the table holds str_Data in the given column for the current
        /// company, meaning the value is free. Returns false when the value exists or the query
        /// fails. Table and column names go into the SQL text; only the value travels as the
        /// positional ? parameter.
        /// </summary>
        public bool JudgeDBKey(string str_TableName, string str_ColName, string str_Data)
        {

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "select top 1 * from " + str_TableName + " where " + str_ColName + "=? and companyid=" + i_Con_CompanyID.ToString();
            // A null value becomes an empty string, so the parameter always has a value.
            myCommand.Parameters.AddWithValue("@Data", str_Data ?? "");
            try
            {
                myConnection.Open();
                // ExecuteScalar gives null only when the query returns no row. A matching row
                // whose first column is NULL yields DBNull, not null, and still counts as taken.
                if (myCommand.ExecuteScalar() == null)
                {
                    //数据库中没有该数据
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Same check as JudgeDBKey but without the companyid filter, so a value used by any
        /// company counts as taken.
        /// </summary>
        public bool JudgeDBKey1(string str_TableName, string str_ColName, string str_Data)
        {

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "select top 1 * from " + str_TableName + " where " + str_ColName + "=?";
            myCommand.Parameters.AddWithValue("@Data", str_Data ?? "");
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteScalar() == null)
                {
                    //数据库中没有该数据
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Runs caller-built SQL and returns true when it yields no row, false when it yields one
        /// or fails. No parameters are added, so the caller must put every value into str_SQL.
        /// </summary>
        public bool JudgeDBKeyN(string str_SQL)
        {
            // A fresh instance supplies a connection string equal to this one's.
            DBOperation DB = new DBOperation();
            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteScalar() == null)
                {
                    //数据库中没有该数据
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //根据收费员ID,获取代码,姓名,type
        public bool GetOperatorInfo(int i_OpeID, ref string str_Code, ref string str_Name, ref int i_Type)
        {
            // Returns true even when no operator matches; the ref values then keep what the caller
            // passed in. Only a failed query or a conversion error returns false, and no message
            // box is shown.
            string str_SQL = String.Format("select * from tb_operator where companyid={0} and operatorid={1}", i_Con_CompanyID, i_OpeID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            // Removes rows left in the shared DataSet by the previous read, so Rows[0] belongs to
            // this query.
            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    str_Code = DS_Data.Tables[0].Rows[0]["operatorcode"].ToString();
                    str_Name = DS_Data.Tables[0].Rows[0]["operatorname"].ToString();
                    // A NULL operatortype makes Convert.ToInt32 throw. That reaches the catch and
                    // returns false after code and name were already written.
                    i_Type = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["operatortype"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //根据价格ID,获取价格名称,阶梯1,阶梯2,备案使用
        public bool GetPriceInfo(int i_PriceID, ref string str_Name, ref double d_Price, ref double d_Pre, ref double d_Alarm, ref double d_Input, ref int i_PriceRec)
        {
            // The price outputs are reset to empty and 0 first, so a missing row gives blank
            // values. i_PriceRec is not reset and keeps the caller's value in that case.
            str_Name = "";
            d_Price = 0;
            d_Pre = 0;
            d_Alarm = 0;
            d_Input = 0;
            string str_SQL = String.Format("select * from tb_pricetype where companyid={0} and pricetypeid={1}", i_Con_CompanyID, i_PriceID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    str_Name = DS_Data.Tables[0].Rows[0]["pricename"].ToString();
                    // A NULL in any of these numeric columns makes Convert throw and the method
                    // return false, leaving the fields set before it in place.
                    d_Price = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["price"]);
                    d_Pre = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["PreValue"]);
                    d_Alarm = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["AlarmValue"]);
                    d_Input = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["InputValue"]);
                    i_PriceRec = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["pricerec"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //根据用户ID,获取用户代码,用户名称,电话,手机,地址,备注
        public bool GetUserInfo(int i_UserID, ref string str_UserNo, ref string str_Name, ref string str_Phone, ref string str_Mobile, ref string str_Address, ref string str_Etc)
        {

            // Unlike GetPriceInfo, the outputs are not reset. With no match they keep their
            // incoming values and the method still returns true.
            string str_SQL = String.Format("select * from tb_user where companyid={0} and userid={1}", i_Con_CompanyID, i_UserID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    str_UserNo = DS_Data.Tables[0].Rows[0]["userno"].ToString();
                    str_Name = DS_Data.Tables[0].Rows[0]["username"].ToString();
                    str_Phone = DS_Data.Tables[0].Rows[0]["phone"].ToString();
                    str_Mobile = DS_Data.Tables[0].Rows[0]["mobile"].ToString();
                    str_Address = DS_Data.Tables[0].Rows[0]["address"].ToString();
                    str_Etc = DS_Data.Tables[0].Rows[0]["etc"].ToString();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //根据用户ID,获取用户代码,用户名称,电话,手机,地址,备注
        public bool GetUserInfoN(int i_UserID, ref string str_UserNo, ref string str_Name, ref string str_Phone, ref string str_Mobile, ref string str_Address, ref string str_Etc, ref int i_Type)
        {

            // Same read as GetUserInfo plus housetype into i_Type. The ToString round trip turns a
            // NULL housetype into an empty string, which Convert.ToInt32 rejects, so the call
            // returns false after the string outputs were set.
            string str_SQL = String.Format("select * from tb_user where companyid={0} and userid={1}", i_Con_CompanyID, i_UserID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    str_UserNo = DS_Data.Tables[0].Rows[0]["userno"].ToString();
                    str_Name = DS_Data.Tables[0].Rows[0]["username"].ToString();
                    str_Phone = DS_Data.Tables[0].Rows[0]["phone"].ToString();
                    str_Mobile = DS_Data.Tables[0].Rows[0]["mobile"].ToString();
                    str_Address = DS_Data.Tables[0].Rows[0]["address"].ToString();
                    str_Etc = DS_Data.Tables[0].Rows[0]["etc"].ToString();
                    i_Type = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["housetype"].ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //根据定时方案ID，获取方案名称,方案备注,星期、时间
        public bool GetTimingInfo(int i_ID, ref string str_Name, ref string str_Etc, ref string str_Date, ref string str_Time)
        {

            // Reads one tb_timingplan row by id for the current company; returns true even when
            // none matches, leaving the refs unchanged.
            string str_SQL = String.Format("select * from tb_timingplan where companyid={0} and id={1}", i_Con_CompanyID, i_ID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                      // Replace strips every space, including ones inside the text: stored "Mon
                      // Tue" comes back as "MonTue". Padding of fixed-width columns disappears the
                      // same way.
                      str_Name = DS_Data.Tables[0].Rows[0]["planname"].ToString().Replace(" ", "");
                      str_Etc = DS_Data.Tables[0].Rows[0]["etc"].ToString().Replace(" ", "");
                      str_Date = DS_Data.Tables[0].Rows[0]["week"].ToString().Replace(" ", "");
                      str_Time = DS_Data.Tables[0].Rows[0]["time"].ToString().Replace(" ", "");
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取TreeView代码1
        public bool GerTreeValue1(string str_Text, ref int i_Value)
        {

            // Finds a level-1 node's value by its exact name. The text is a positional parameter;
            // company and type are formatted into the SQL. The first matching row wins. With no
            // match, i_Value is left unchanged and the method still returns true.
            string str_SQL = String.Format("select value from tb_areacode where companyid={0} and text=? and type={1}", i_Con_CompanyID, i_Con_Tree1);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@Text", str_Text ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Value = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["value"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取TreeView代码2
        public bool GerTreeValue2(int i_Pid, string str_Text, ref int i_Value)
        {

            // Level-2 lookup: the name must match among the children of level-1 value i_Pid, so
            // equal names under different parents resolve separately.
            string str_SQL = String.Format("select value from tb_areacode where companyid={0} and p_id={1} and text=? and type={2}", i_Con_CompanyID, i_Pid, i_Con_Tree2);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@Text", str_Text ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Value = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["value"]);
                }
                return true;
            }
            catch  
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取TreeView代码3
        public bool GerTreeValue3(int i_Pid, string str_Text, ref int i_Value)
        {

            // Level-3 lookup among the children of level-2 value i_Pid, otherwise as in
            // GerTreeValue2.
            string str_SQL = String.Format("select value from tb_areacode where companyid={0} and p_id={1} and text=? and type={2}", i_Con_CompanyID, i_Pid, i_Con_Tree3);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@Text", str_Text ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Value = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["value"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //通用的数据库操作方法,值以?参数依次传入
        public bool DBOperations(string str_SQL, string str_Title, params object[] obj_Param)
        {


            // Generic non-query runner. Each value in obj_Param binds to the next ? in str_SQL in
            // order, because OLE DB parameters are positional and the shared name @Param plays no
            // part. When at least one row changes, it shows a success message built from str_Title
            // and returns true. Zero rows shows the failure message; any exception shows the
            // connection-failure box.
            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            // Passing no values leaves the command without parameters, which suits SQL that has no
            // ? marks.
            foreach (object obj in obj_Param)
            {
                myCommand.Parameters.AddWithValue("@Param", obj);
            }
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    MessageBox.Show(str_Title + "成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show(str_Title + "失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //通用的数据库操作方法,值以?参数依次传入
        public bool DBOperationN(string str_SQL, params object[] obj_Param)
        {
            // Same binding as DBOperations, but silent on success and on zero affected rows; only
            // an exception shows a box.
            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            foreach (object obj in obj_Param)
            {
                myCommand.Parameters.AddWithValue("@Param", obj);
            }
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        public bool GetAreasID(string str_Text, ref int i_ID)
        {

            // Looks up a tb_areas id by exact name for the current company. No match leaves i_ID
            // as passed and still returns true, so callers seed i_ID first.
            string str_SQL = String.Format("select id from tb_areas where companyid={0} and name=?", i_Con_CompanyID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@Name", str_Text ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_ID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["id"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //删除Areas
        public bool DeleteAreas(string str_Tree1)
        {
            // i_ID starts at 0. When the name is not found it stays 0, and the delete below
            // targets id 0, returning false unless such a row exists.
            int i_ID = 0;
            string str_SQL = "";
            if (!GetAreasID(str_Tree1, ref i_ID))
            {
                return false;
            }
            // The id is an int, so it is formatted straight into the SQL.
            str_SQL = "delete tb_areas where companyid=" + i_Con_CompanyID.ToString() + " and id=" + i_ID.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //修改Areas
        public bool ModifyAreas(int i_ID, string str_Tree1)
        {
            string str_SQL = "";
            // Renames tb_areas row i_ID for the current company, with the new name as the ?
            // parameter. Returns false when no row has that id.
            str_SQL = "update tb_areas set name = ? where companyid=" + i_Con_CompanyID.ToString() + " and id=" + i_ID.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            myCommand.Parameters.AddWithValue("@Name", str_Tree1 ?? "");
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //删除Tree
        public bool DeleteTree(int i_Level, string str_Tree1, string str_Tree2, string str_Tree3)
        {
            // i_Level picks the node to delete: 0 is the level-1 node str_Tree1, 1 is level-2 node
            // str_Tree2 under it, 2 is level-3 node str_Tree3 under that. Each level is resolved
            // by walking down from the top name. For level 2 with names A, B, C, it looks up A's
            // value, then B among A's children, then C among B's children.
            int i_Value = 0;
            int i_Postion1 = 0;
            int i_Postion2 = 0;
            int i_Postion3 = 0;
            string str_SQL = "";

            // For level 0 the matching tb_areas row is removed before the tree row. If that delete
            // changes no row, the method stops and the tree row stays.
            if (i_Level == 0)
            {
                if (!DeleteAreas(str_Tree1))
                {
                    return false;
                }
                if (!GerTreeValue1(str_Tree1, ref i_Postion1))
                {
                    return false;
                }

                i_Value = i_Postion1;
            }

            if (i_Level == 1)
            {
                if (!GerTreeValue1(str_Tree1, ref i_Postion1))
                {
                    return false;
                }

                if (!GerTreeValue2(i_Postion1, str_Tree2, ref i_Postion2))
                {
                    return false;
                }
                i_Value = i_Postion2;
            }

            if (i_Level == 2)
            {
                if (!GerTreeValue1(str_Tree1, ref i_Postion1))
                {
                    return false;
                }

                if (!GerTreeValue2(i_Postion1, str_Tree2, ref i_Postion2))
                {
                    return false;
                }

                if (!GerTreeValue3(i_Postion2, str_Tree3, ref i_Postion3))
                {
                    return false;
                }

                i_Value = i_Postion3;
            }

            // Deletes only the tb_areacode row whose value matches; rows pointing to it through
            // p_id are not touched here. If a lookup found nothing, or i_Level is outside 0 to 2,
            // i_Value is 0 and the delete targets value 0.
            str_SQL = "delete tb_areacode where companyid=" + i_Con_CompanyID.ToString() + " and value=" + i_Value.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Maps a unit code to display text, for example 5 gives kWh and 44 gives m3. Any code not
        /// listed gives an empty string.
        /// </summary>
        private string GetUnit(int i_Unit)
        {
            switch (i_Unit)
            {
                case 1: return "J";
                case 2: return "Wh";
                case 5: return "kWh";
                case 8: return "MWh";
                case 10: return "100MWh";
                case 11: return "KJ";
                case 14: return "MJ";
                case 17: return "GJ";
                case 19: return "100GJ";
                case 20: return "W";
                case 23: return "kW";
                case 26: return "MW";
                case 41: return "L";
                case 42: return "10L/h";
                case 44: return "m3";
                case 50: return "L/h";
                case 53: return "m3/h";
                default: return "";
            }
        }
        /// <summary>
        /// Empties all nine tree lists together, so their indexes stay aligned before GetTreeList
        /// refills them.
        /// </summary>
        private void TreeListClear()
        {
            i_M_PID1.Clear();
            str_M_Text1.Clear();
            i_M_Value1.Clear();
            i_M_PID2.Clear();
            str_M_Text2.Clear();
            i_M_Value2.Clear();
            i_M_PID3.Clear();
            str_M_Text3.Clear();
            i_M_Value3.Clear();
        }

        /// <summary>
        /// Reloads the concentrator caches for the current company, ordered by connumber. The lists
        /// are cleared first, so after a failed query they stay empty and the error box is shown.
        /// </summary>
        public void GetConList()
        {
           // The connection string comes from a fresh instance; it equals this one's.
           DBOperation DB = new DBOperation();
            i_M_ConID.Clear();
            str_M_ConCode.Clear();

            // Lets the message loop handle pending UI events before the blocking query starts.
            Application.DoEvents();

            string str_SQL = "select conid, connumber from tb_concentrator where companyid=" + i_Con_CompanyID.ToString() + " order by connumber";

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                for (int i = 0; i < DS_Data.Tables[0].Rows.Count; i++)
                {
                    i_M_ConID.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["conid"]));
                    str_M_ConCode.Add(DS_Data.Tables[0].Rows[i]["connumber"].ToString().Trim());
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Reloads the user caches for the current company, ordered by username. They are cleared
        /// first, so a failure leaves them empty.
        /// </summary>
        public void GetUserList()
        {
            DBOperation DB = new DBOperation();
            i_M_UserID.Clear();
            str_M_UserName.Clear();

            Application.DoEvents();

            string str_SQL = "select userid, username from tb_user where companyid=" + i_Con_CompanyID.ToString() + " order by username";

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                for (int i = 0; i < DS_Data.Tables[0].Rows.Count; i++)
                {
                    i_M_UserID.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["userid"]));
                    str_M_UserName.Add(DS_Data.Tables[0].Rows[i]["username"].ToString().Trim());
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Reloads the three level caches from tb_areacode in one query, ordered by id then type.
        /// Each row goes to the lists of its type; rows of any other type are skipped. The lists
        /// are static, so every DBOperation instance sees the new tree.
        /// </summary>
        public void GetTreeList()
        {
            DBOperation DB = new DBOperation();
            TreeListClear();

            Application.DoEvents();

            string str_SQL = "select p_id, text, value, type from tb_areacode where companyid=" + i_Con_CompanyID.ToString() + " order by id, type";

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);

                for (int i = 0; i < DS_Data.Tables[0].Rows.Count; i++)
                {
                    // A NULL in type, p_id or value makes Convert throw. The load then stops part
                    // way, with the lists partly filled and the error box shown.
                    int i_Type = Convert.ToInt32(DS_Data.Tables[0].Rows[i]["type"]);
                    if (i_Type == i_Con_Tree1)
                    {
                        i_M_PID1.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["p_id"]));
                        str_M_Text1.Add(DS_Data.Tables[0].Rows[i]["text"].ToString().Trim());
                        i_M_Value1.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["value"]));
                    }

                    if (i_Type == i_Con_Tree2)
                    {
                        i_M_PID2.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["p_id"]));
                        str_M_Text2.Add(DS_Data.Tables[0].Rows[i]["text"].ToString().Trim());
                        i_M_Value2.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["value"]));
                    }

                    if (i_Type == i_Con_Tree3)
                    {
                        i_M_PID3.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["p_id"]));
                        str_M_Text3.Add(DS_Data.Tables[0].Rows[i]["text"].ToString().Trim());
                        i_M_Value3.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["value"]));
                    }
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }


        /// <summary>
        /// Builds the path text for a level-3 node from the caches by walking up through its
        /// parents. Example: value 15 is level-3 "U1" with PID 7, level-2 value 7 is "B2" with PID
        /// 3, and level-1 value 3 is "E", giving "E/B2/U1". Returns an empty string for 0 or when
        /// any step finds no parent.
        /// </summary>
        public string GetTreeListInfo(int i_Value3)
        {
            string str_Tree = "";
            int i;
            int i_Pid2 = 0;
            int i_Pid1 = 0;

            if (i_Value3 == 0)
            {
                return "";
            }

            for (i = 0; i < i_M_Value3.Count; i++)
            {
                if (i_Value3 == i_M_Value3[i])
                {
                    str_Tree = "/" + str_M_Text3[i];
                    i_Pid2 = i_M_PID3[i];
                    break;
                }
            }

            // i_Pid2 stays 0 when the value is missing from level 3 or its PID is 0. Zero serves
            // as the not-found marker here and for i_Pid1 below.
            if (i_Pid2 == 0)
            {
                return "";
            }

            for (i = 0; i < i_M_Value2.Count; i++)
            {
                if (i_Pid2 == i_M_Value2[i])
                {
                    str_Tree = "/" + str_M_Text2[i] + str_Tree;
                    i_Pid1 = i_M_PID2[i];
                    break;
                }
            }
            if (i_Pid1 == 0)
            {
                return "";
            }
            for (i = 0; i < i_M_Value1.Count; i++)
            {
                if (i_Pid1 == i_M_Value1[i])
                {
                    str_Tree = str_M_Text1[i] + str_Tree;
                    break;
                }
            }
            // i equals the count only when the loop ran out without a break, meaning no level-1
            // node matched.
            if (i == i_M_Value1.Count)
            {
                return "";
            }
            return str_Tree;
        }

        /// <summary>
        /// Looks up a user name by id in GetUserList's caches; returns empty for id 0 or no match.
        /// The loop is bounded by the name list and relies on both lists having equal length.
        /// </summary>
        public string GetUserInfo(int i_UserID)
        {
            string str_UserName = "";
            if (i_UserID == 0)
            {
                return "";
            }
            for (int i = 0; i < str_M_UserName.Count; i++)
            {
                if (i_UserID == i_M_UserID[i])
                {
                    str_UserName = str_M_UserName[i];
                    break;
                }
            }
            return str_UserName;
        }

        public bool GetTreeData(System.Collections.ArrayList AL_Tree)
        {
            DBOperation DB = new DBOperation();
            // GetTreeList fills static lists, so calling it on a new instance updates the caches
            // read below.
            DB.GetTreeList();
            AL_Tree.Clear();
            for (int i1 = 0; i1 < i_M_PID1.Count; i1++)
            {
                AL_Tree.Add("@" + str_M_Text1[i1].ToString()); //小区名称、银行名称
                for (int i2 = 0; i2 < i_M_PID2.Count; i2++)
                {
                    // A level-2 node belongs under this level-1 node when its PID equals the
                    // level-1 value; level 3 matches level 2 the same way.
                    if (i_M_Value1[i1] == i_M_PID2[i2])
                    {
                        AL_Tree.Add("@@" + str_M_Text2[i2].ToString());
                        for (int i3 = 0; i3 < i_M_PID3.Count; i3++)
                        {
                            if (i_M_Value2[i2] == i_M_PID3[i3])
                            {
                                AL_Tree.Add("@@@" + str_M_Text3[i3].ToString());
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Formats a cached price as its name followed by the amount in brackets. "C2" uses the
        /// current culture's currency symbol with two decimals, so name "A" with price 0.5 gives
        /// "A(¥0.50)" under a Chinese culture. Returns empty for id 0 or no match, and needs
        /// GetPriceList first.
        /// </summary>
        public string GetPriceInfoA(int i_PriceID)
        {
            string str_PriceName = "";
            if (i_PriceID == 0)
            {
                return "";
            }
            for (int i = 0; i < i_M_PriceID.Count; i++)
            {
                if (i_PriceID == i_M_PriceID[i])
                {
                    str_PriceName = str_M_PriceName[i] + "(" + d_M_Price[i].ToString("C2") + ")";
                    break;
                }
            }
            return str_PriceName;
        }

        //根据集中器编号,获取集中器ID及其下表的类型
        public void GetBatchMeterType(string str_ConNumber, string str_BatchID, ref int i_Type, ref int i_ConID)
        {
            // Joins meters to concentrators and takes the first meter row under the concentrator
            // with this number, returning its metertype and conid. With no meter the refs keep
            // their values. Errors show the box, but nothing is returned to signal them.
            string str_SQL = "select top 1 metertype,TB_METER.conid from TB_METER,tb_concentrator where TB_METER.companyid=" + i_Con_CompanyID.ToString() +
                                  " and TB_METER.conid = tb_concentrator.conid and tb_concentrator.connumber=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ConNumber", str_ConNumber ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Type = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["metertype"]);
                    i_ConID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["conid"]);
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取公司名称
        public string GetCompanyName()
        {
            // Reads the company name for i_Con_CompanyID. No row makes Rows[0] throw, which the
            // catch turns into the error box and an empty string.
            DBOperation DB = new DBOperation();
            Application.DoEvents();

            string str_SQL = "select comname from tb_company where id=" + i_Con_CompanyID.ToString();

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                Application.DoEvents();
                myCommand.Fill(DS_Data);
                return DS_Data.Tables[0].Rows[0]["comname"].ToString();
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        #region 新方法
        //判断集中器是否已经配置表
        public bool JudgeConmber(string str_ConNumber)
        {
            // True when at least one current-company meter hangs under the concentrator with this
            // number. False when there is none or on error; only the box tells the two apart.
            string str_SQL = "select top 1 TB_METER.conid from TB_METER,tb_concentrator where TB_METER.companyid=" + i_Con_CompanyID.ToString() +
                      " and TB_METER.conid = tb_concentrator.conid and tb_concentrator.connumber=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ConNumber", str_ConNumber ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //判断表是否已经用户绑定
        public bool JudgeSale(string str_MeterNo)
        {
            // True when the current-company meter with this number has at least one tb_sale row,
            // meaning it is bound to a user.
            string str_SQL = "select top 1 TB_METER.meterid from tb_sale, tb_meter where TB_METER.companyid=" + i_Con_CompanyID.ToString() +
                      " and TB_METER.meterid = tb_sale.meterid and TB_METER.meterno=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@MeterNo", str_MeterNo ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //判断用户下面是否有表
        public bool JudgeUserID(int i_UserID)
        {
            // True when the query returns any row for a current-company meter whose userid
            // matches. The user id is an int, so it is formatted into the SQL.
            string str_SQL = "select top 1 TB_METER.conid from TB_METER,tb_user where TB_METER.companyid=" + i_Con_CompanyID.ToString() +
                      " and TB_METER.userid = " + i_UserID.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //判断定时方案ID 是否存在数据库中
        public bool JudgeTimeID(int i_TimeID)
        {
            // True when any tb_GivingPlan row uses this plan id. There is no company filter, so
            // links of every company count.
            string str_SQL = "select planid from tb_GivingPlan where planid = " + i_TimeID.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取集中器ID
        public bool GetConID(string str_ConNumber, ref int i_ConID)
        {

            // Unlike the Get*Info methods, a missing row returns false here. There is no company
            // filter, so the first concentrator with this number from any company is used.
            string str_SQL = "select conid from tb_concentrator where connumber=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ConNumber", str_ConNumber ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_ConID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["conid"]);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取表ID
        public bool GetMeterID(string str_MeterNo, ref int i_MeterID)
        {

            // Same pattern as GetConID for meters: false when no meter has this number, with no
            // company filter.
            string str_SQL = "select meterid from tb_meter where meterno=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@MeterNo", str_MeterNo ?? "");

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_MeterID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["meterid"]);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //批量修改集中器计划
        public bool ConJC(string str_Connumber, int i_Plan)
        {
            // Sets the plan code on the concentrator with this number and resets planstate to
            // i_Con_ConPlanState0, so the new plan counts as not yet run. Returns false when no
            // current-company row has this number.
            string str_SQL = "update tb_concentrator set isplan=" + i_Plan.ToString() + " ,planstate=" + i_Con_ConPlanState0.ToString() +
                                           " where companyid=" + i_Con_CompanyID.ToString() + " and connumber=?";

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            myCommand.Parameters.AddWithValue("@ConNumber", str_Connumber ?? "");
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //写入定时方案ID
        public bool InsertTimingID(int i_ConID,int i_TimingID)
        {
            // Links a concentrator to a timing plan. The ids are formatted into the SQL, and
            // companyid is written as 0.
            string str_SQL = string.Format("Insert Into tb_GivingPlan(ConcentratorID, planid, companyid) values({0}, {1}, {2})",
                                                                                i_ConID, i_TimingID, 0);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = str_SQL;
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //更新定时方案ID
        public bool ModifyTimingID(int i_ConID, int i_TimingID)
        {
            // Replaces the concentrator's plan link on one open connection. Every existing
            // tb_givingplan row for it is deleted, then a new row is inserted unless i_TimingID is
            // 0, which clears the plan. The delete runs first as a separate statement, so a failed
            // insert leaves the concentrator with no plan.
            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            try
            {
                myConnection.Open();
                if (i_TimingID == 0)
                {
                    myCommand.CommandText = string.Format("delete tb_givingplan where ConcentratorID = {0}", i_ConID);
                    // Zero rows deleted still counts as success here.
                    myCommand.ExecuteNonQuery();
                    return true;
                }
                else
                {
                     myCommand.CommandText = string.Format("delete tb_givingplan where ConcentratorID = {0}", i_ConID);
                    myCommand.ExecuteNonQuery();
                    myCommand.CommandText = string.Format("Insert Into tb_GivingPlan(ConcentratorID, planid, companyid) values({0}, {1}, {2})",
                                                                                                    i_ConID, i_TimingID, 0);
                    if (myCommand.ExecuteNonQuery() == 0)
                    {
                        MessageBox.Show("定时方案修改失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    return true;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取定时方案ID
        public bool GetTimingID(int i_ConID, ref int i_TimingID)
        {
            // The output is reset to 0, so 0 means no linked plan. Returns true unless the query
            // fails; with several links, only the first row read is used.
            i_TimingID = 0;
            string str_SQL = String.Format("select planid from tb_GivingPlan where ConcentratorID={0}", i_ConID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_TimingID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["planid"].ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取集中器部分信息
        public bool GetConInfo(int i_ConID, ref string str_Code, ref int i_ConType, ref string str_Sim, ref string str_ScDate, ref string str_AzDate, ref int i_AreasID, ref string str_Addr, ref string str_Etc, ref int i_TimingID)
        {
            // Fetches the timing plan first. GetTimingID fills DS_Data, which is cleared again
            // below, so this order keeps the two results apart. If the concentrator row is
            // missing, the other refs keep their values but i_TimingID is already set.
            if(!GetTimingID(i_ConID,ref i_TimingID))
            {
                return false;
            }
            string str_SQL = String.Format("select * from tb_concentrator where companyid={0} and conid={1}", i_Con_CompanyID, i_ConID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    str_Code = DS_Data.Tables[0].Rows[0]["connumber"].ToString();
                    // contype and areaid go through ToString, so a NULL becomes an empty string
                    // that Convert.ToInt32 rejects. The method then returns false with the earlier
                    // fields set.
                    i_ConType = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["contype"].ToString());
                    str_Sim = DS_Data.Tables[0].Rows[0]["sim"].ToString();
                    str_ScDate = DS_Data.Tables[0].Rows[0]["scdate"].ToString();
                    str_AzDate = DS_Data.Tables[0].Rows[0]["azdate"].ToString();
                    i_AreasID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["areaid"].ToString());
                    str_Addr = DS_Data.Tables[0].Rows[0]["address"].ToString();
                    str_Etc = DS_Data.Tables[0].Rows[0]["etc"].ToString();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取表部分信息
        public bool GetMeterInfo(int i_MeterID, ref int i_ConID, ref int i_UserID, ref int i_AreaID, ref string str_MeterNo,
                           ref int i_Type, ref int i_Pro, ref int i_Channel, ref string str_ScDate, ref string str_AzDate,
                           ref string str_Addr, ref string str_Etc, ref int i_PriceID)
        {

            // Reads one meter of the current company; the brate column goes into i_PriceID.
            // Integer columns are converted through ToString, so a NULL in any of them throws and
            // returns false with earlier outputs already set. No row leaves all outputs unchanged
            // and returns true.
            string str_SQL = String.Format("select * from tb_meter where companyid={0} and meterid={1}", i_Con_CompanyID, i_MeterID);

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_ConID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["conid"].ToString());
                    i_UserID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["userid"].ToString());
                    i_AreaID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["areaid"].ToString());
                    str_MeterNo = DS_Data.Tables[0].Rows[0]["meterno"].ToString();
                    i_Type = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["metertype"].ToString());
                    i_Pro = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["protocol"].ToString());
                    i_Channel = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["channelid"].ToString());
                    str_ScDate = DS_Data.Tables[0].Rows[0]["scdate"].ToString();
                    str_AzDate = DS_Data.Tables[0].Rows[0]["azdate"].ToString();
                    str_Addr = DS_Data.Tables[0].Rows[0]["address"].ToString();
                    str_Etc = DS_Data.Tables[0].Rows[0]["etc"].ToString();
                    i_PriceID = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["brate"].ToString());
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //用于查询面板下拉菜单,动态加载
        public void GetTreeComboBoxN(ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Resets the three cascading combo boxes from the cached tree. cb1 gets its "all" item
            // plus every level-1 name, so cb1 index i maps to cache index i-1. cb2 and cb3 get
            // only their "all" item until GetAreas2 and GetAreas3 fill them.
            cb1.Items.Clear();
            cb1.Items.Add("全部小区");
            for (int i = 0; i < str_M_Text1.Count; i++)
            {
                cb1.Items.Add(str_M_Text1[i].ToString());
            }
            cb1.SelectedIndex = 0;

            cb2.Items.Clear();
            cb2.Items.Add("全部楼栋");
            cb2.SelectedIndex = 0;

            cb3.Items.Clear();
            cb3.Items.Add("全部单元");
            cb3.SelectedIndex = 0;
        }

        //用于查询面板下拉菜单,动态加载
        public void GetAreas2(ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Refills cb2 with the level-2 children of the cb1 selection and resets cb3. Index 0
            // of cb1 is the "all" item, hence SelectedIndex - 1 into i_M_Value1; this relies on
            // cb1 having been filled from the same caches by GetTreeComboBoxN.
            cb2.Items.Clear();
            cb2.Items.Add("全部楼栋");
            cb2.SelectedIndex = 0;

            cb3.Items.Clear();
            cb3.Items.Add("全部单元");
            cb3.SelectedIndex = 0;

            if (cb1.SelectedIndex > 0)
            {
                int i_Value = i_M_Value1[cb1.SelectedIndex - 1];
                for (int i = 0; i < str_M_Text2.Count; i++)
                {
                    if (i_M_PID2[i] == i_Value)
                    {
                        cb2.Items.Add(str_M_Text2[i]);
                    }
                }
            }

            // Selects the "all" item again after the children were added.
            cb2.SelectedIndex = 0;             
        }

        //用于查询面板下拉菜单,动态加载
        public void GetAreas3(ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Refills cb3 with the level-3 children of the node chosen in cb2, found through
            // GetValue2. When cb2 is on its "all" item, only cb3's "all" item remains.
            cb3.Items.Clear();
            cb3.Items.Add("全部单元");

            if (cb2.SelectedIndex > 0)
            {
                int i_Value = GetValue2(cb1, cb2);
                for (int i = 0; i < str_M_Text3.Count; i++)
                {
                    if (i_M_PID3[i] == i_Value)
                    {
                        cb3.Items.Add(str_M_Text3[i]);
                    }
                }           
            }

            cb3.SelectedIndex = 0;            
        }

        //获取指定数值
        public int GetValue2(ComboBox cb1, ComboBox cb2)
        {
            // Returns the value of the level-2 node named cb2.Text under the level-1 node selected
            // in cb1, or -1 if none matches. cb1.SelectedIndex must be at least 1; at 0 the index
            // becomes -1 and the list access throws.
            int i_Value;
            int i_AID = -1;
            i_Value = i_M_Value1[cb1.SelectedIndex - 1];
            for (int i = 0; i < str_M_Text2.Count; i++)
            {
                if (i_M_PID2[i] == i_Value)
                {
                    if (str_M_Text2[i] == cb2.Text)
                    {
                        i_AID = i_M_Value2[i];
                        break;
                    }
                }
            }

            return i_AID;
        }

        //获取指定数值
        public int GetValue3(ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Resolves the level-2 node as GetValue2 does, then the level-3 node named cb3.Text
            // under it, returning -1 when not found. If the level-2 name is not found, i_Value2
            // stays 0, and only level-3 nodes with PID 0 can match.
            int i_Value;
            int i_Value2 = 0;
            int i_AID = -1;
            i_Value = i_M_Value1[cb1.SelectedIndex - 1];
            for (int i = 0; i < str_M_Text2.Count; i++)
            {
                if (i_M_PID2[i] == i_Value)
                {
                    if (str_M_Text2[i] == cb2.Text)
                    {
                        i_Value2 = i_M_Value2[i];
                        break;
                    }
                }
            }

            for (int i = 0; i < str_M_Text3.Count; i++)
            {
                if (i_M_PID3[i] == i_Value2)
                {
                    if (str_M_Text3[i] == cb3.Text)
                    {
                        i_AID = i_M_Value3[i];
                        break;
                    }
                }
            }

            return i_AID;
        }

        //获取查询区域
        public string GetAreaCode(ComboBox cb1, ComboBox cb2, ComboBox cb3)
        {
            // Turns the three combo selections into a SQL condition on t1.areaid for appending to
            // a query. The result is empty for all areas, " and t1.areaid = -1" to match nothing
            // when the chosen branch has no level-3 nodes, or an in-list of level-3 values.
            int i_Value, i_Value2, i, j;
            string str_Area = "";
            if (cb1.SelectedIndex == 0)
            {
                return "";
            }

            // A cb2 holding only its "all" item means the chosen top level has no level-2 nodes.
            if (cb2.Items.Count == 1)
            {
                return " and t1.areaid = -1";
            }

            if (cb2.SelectedIndex == 0)
            {
                i_Value = i_M_Value1[cb1.SelectedIndex - 1];
                for (i = 0; i < str_M_Text2.Count; i++)
                {
                    if (i_M_PID2[i] == i_Value)
                    {
                        for (j = 0; j < str_M_Text3.Count; j++)
                        {
                            if (i_M_PID3[j] == i_M_Value2[i])
                            {
                                str_Area = str_Area + i_M_Value3[j].ToString() + ",";
                            }
                        }
                    }
                }
                // Only third-level values go into the list, because areaid on the queried rows
                // refers to the lowest tree level. For example, if the chosen top level has one
                // second-level node with children 7 and 9, the result is " and t1.areaid in
                // (7,9)". If none of its second-level nodes has children, str_Area stays empty and
                // the query matches no rows.
                return str_Area == "" ? " and t1.areaid = -1" : " and t1.areaid in (" + str_Area.Substring(0, str_Area.Length - 1) + ")";
            }

            // Likewise, a cb3 holding only its "all" item means the chosen level-2 node has no
            // children.
            if (cb3.Items.Count == 1)
            {
                return " and t1.areaid = -1";
            }

            i_Value2 = GetValue2(cb1, cb2);

            if (cb3.SelectedIndex == 0)
            {
                for (j = 0; j < str_M_Text3.Count; j++)
                {
                    if (i_M_PID3[j] == i_Value2)
                    {
                        str_Area = str_Area + i_M_Value3[j].ToString() + ",";
                    }
                }
                // Lists every third-level value under the chosen second-level node. If that node
                // has no children, the query matches no rows.
                return str_Area == "" ? " and t1.areaid = -1" : " and t1.areaid in (" + str_Area.Substring(0, str_Area.Length - 1) + ")";
            }

            // A specific level-3 node gives its own value, or -1 when its name is not found, which
            // matches nothing.
            return " and t1.areaid in (" + GetValue3(cb1, cb2, cb3).ToString() + ")";
        }

        /// <summary>
        /// Reverse of the tree walk: from a level-3 value, finds its level-2 parent and level-1
        /// grandparent in the caches. Both outputs start at 0 and stay 0 when not found. For
        /// example, value 15 with PID 7, whose level-2 entry has PID 3, yields i_Value2 = 7 and
        /// i_Value1 = 3.
        /// </summary>
        public void GetAreaInfo(int i_AreaID, ref int i_Value2, ref int i_Value1)
        {
            i_Value1 = 0;
            i_Value2 = 0;
            for (int i = 0; i < i_M_Value3.Count; i++)
            {
                if (i_AreaID == i_M_Value3[i])
                {
                    i_Value2 = i_M_PID3[i];
                    break;
                }
            }
            for (int i = 0; i < i_M_Value2.Count; i++)
            {
                if (i_Value2 == i_M_Value2[i])
                {
                    i_Value1 = i_M_PID2[i];
                    break;
                }
            }
        }

        //获取集中器、表、售表记录数量
        public bool GetAllInfoN(ref int i_Con, ref int i_Meter, ref int i_Sale)
        {
            // Counts concentrators, meters and sales of the current company with three queries in
            // turn; each adapter opens and closes the connection itself. Outputs start at 0, so a
            // failure part way keeps the counts already read and returns false without a box.
            i_Con = 0;
            i_Meter = 0;
            i_Sale = 0;
            string str_SQL = "select count(*) as c1 from tb_concentrator where companyid=" + i_Con_CompanyID.ToString();

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);
            try
            {
                DS_Data.Clear();
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Con = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["c1"]);
                }

                DS_Data.Clear();
                // DS_Data.Clear removes rows but not the table, so this fill adds column c2 to the
                // same Tables[0], and the new row is read through that name.
                myCommand = new OleDbDataAdapter("select count(*) as c2 from tb_meter where companyid=" + i_Con_CompanyID.ToString(), myConnection);
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Meter = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["c2"]);
                }

                DS_Data.Clear();
                myCommand = new OleDbDataAdapter("select count(*) as c3 from tb_sale where companyid=" + i_Con_CompanyID.ToString(), myConnection);
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count > 0)
                {
                    i_Sale = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["c3"]);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        /// <summary>
        /// Reloads the price caches, ordered by pricetypeid. They are cleared first, so a failure
        /// leaves them empty; a NULL Price throws and stops the load part way.
        /// </summary>
        public void GetPriceList()
        {
            DBOperation DB = new DBOperation();
            i_M_PriceID.Clear();
            str_M_PriceName.Clear();
            d_M_Price.Clear();
            Application.DoEvents();

            string str_SQL = "select PriceTypeID, PriceName, Price from tb_PriceType where companyid=" + i_Con_CompanyID.ToString() + " order by pricetypeid";

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                for (int i = 0; i < DS_Data.Tables[0].Rows.Count; i++)
                {
                    i_M_PriceID.Add(Convert.ToInt32(DS_Data.Tables[0].Rows[i]["PriceTypeID"]));
                    str_M_PriceName.Add(DS_Data.Tables[0].Rows[i]["PriceName"].ToString().Trim());
                    d_M_Price.Add(Convert.ToDouble(DS_Data.Tables[0].Rows[i]["Price"]));
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //写入收费记录
        public bool ChargeValue(int i_ConID, int i_MeterID, int i_UserID, int i_PriceID,
                                               int i_Times, double d_Price, double d_Value, string str_ETC)
        {
            // Inserts one charge record with ChargeType i_Con_ChargeNot. The id comes from
            // GetOleMaxID on a separate instance and connection. SaleMoney is d_Value * d_Price,
            // for example 12.5 * 0.6 = 7.5. If the id lookup fails, it has already shown its own
            // box and this method returns false silently.
            DBOperation DB = new DBOperation();
            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            int i_ID = 0;
            try
            {
                myConnection.Open();
                if (!DB.GetOleMaxID("tb_Charge", "ChargeID", ref i_ID))
                {
                    return false;
                }

                // Numbers and DateTime.Now are formatted into the SQL text with the current
                // culture, the time inside quotes; only Backup1 travels as the ? parameter.
                myCommand.CommandText = string.Format(@"Insert Into tb_Charge(ChargeID, CompanyID , ConID, MeterID, UserID, PriceTypeID, ChargeType, ChargeTimes, SaleValue,
                                                        Price, SaleMoney, ChargeDateTime, Backup1) values({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, '{11}', ?)",
                                                      i_ID, i_Con_CompanyID, i_ConID, i_MeterID, i_UserID, i_PriceID, i_Con_ChargeNot,
                                                      i_Times, d_Value, d_Price, d_Value * d_Price, DateTime.Now);
                myCommand.Parameters.AddWithValue("@Backup1", str_ETC ?? "");

                // Zero inserted rows shows the same connection-failure text that an exception
                // does.
                if (myCommand.ExecuteNonQuery() == 0)
                {
                    MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取本次收费次数
        public bool GetChargeTimesSub(int i_SaleID, ref int i_Times)
        {
            // Returns the chargetimes of the given charge record plus one, so a record with 3
            // gives 4. No row makes Rows[0] throw, which shows the error box and returns false.
            DBOperation DB = new DBOperation();
            string str_SQL = "select chargetimes from tb_charge where chargeid=" + i_SaleID.ToString();

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                i_Times = Convert.ToInt32(DS_Data.Tables[0].Rows[0]["chargetimes"]) + 1;
                return true;
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //获取收费次数
        public bool GetChargeTimes(int i_MeterID, ref int i_Times)
        {
  
            // Finds the meter's newest closed charge (highest chargeid with chargetype
            // i_Con_ChargeFin) and derives the next count from it. No closed charge gives 1; a
            // closed record with chargetimes 2 gives 3. Records still of type i_Con_ChargeNot are
            // not considered.
            int i_SaleID = 0;
            object obj = null;

            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "select max(chargeid) as chargeid from tb_charge where meterid=" + i_MeterID.ToString() + " and chargetype=" + i_Con_ChargeFin.ToString();
            try
            {
                myConnection.Open();
                obj = myCommand.ExecuteScalar();
                // MAX always yields one row, holding DBNull when the meter has no closed charge.
                if (obj == System.DBNull.Value)
                {
                    i_Times = 1;
                }
                else
                {
                    i_SaleID = Convert.ToInt32(obj);
                    if (!GetChargeTimesSub(i_SaleID, ref i_Times))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        //判断该表是否没有继续计费的收费记录
        public bool IsChargeTimes(int i_MeterID)
        {

            // True when the meter has no charge record still of type i_Con_ChargeNot, meaning
            // nothing is open. False when one exists or on error.
            OleDbConnection myConnection = new OleDbConnection(str_M_DBConnect);

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            myCommand.CommandText = "select max(chargeid) as chargeid from tb_charge where meterid=" + i_MeterID.ToString() + " and chargetype=" + i_Con_ChargeNot.ToString();
            try
            {
                myConnection.Open();
                if (myCommand.ExecuteScalar() == System.DBNull.Value)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }
        #endregion 新方法

        //根据价格ID,获取备案用电,预警,透支 价格
        public bool GetCPriceInfo(int i_ID, ref double d_Pre, ref double d_Alarm, ref double d_InputValue)
        {
            DBOperation DB = new DBOperation();
            string str_SQL = string.Format(@"select prevalue, AlarmValue, InputValue from tb_PriceType where pricetypeid = {0}", i_ID);

            OleDbConnection myConnection = new OleDbConnection(DB.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter(str_SQL, myConnection);

            DS_Data.Clear();
            try
            {
                myCommand.Fill(DS_Data);
                if (DS_Data.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    d_Pre = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["prevalue"].ToString());
                    d_Alarm = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["AlarmValue"].ToString());
                    d_InputValue = Convert.ToDouble(DS_Data.Tables[0].Rows[0]["InputValue"].ToString());
                }
                return true;

            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }
    }
}
