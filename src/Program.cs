/*
 * Startup: reads the operator id from app settings, loads the operator's code, name and company
 * name into static DBOperation fields that the forms share, then runs Form_Main.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace IMMIS
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            int i_Type = 0;
            DBOperation DBO = new DBOperation();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A missing OperatorID setting converts to 0. A non-numeric value throws before any
            // form is shown.
            DBOperation.i_M_OpeID = Convert.ToInt32(ConfigurationManager.AppSettings["OperatorID"]);
            DBO.GetOperatorInfo(DBOperation.i_M_OpeID, ref DBOperation.str_M_OpeCode, ref DBOperation.str_M_OpeName, ref i_Type);
            DBOperation.str_M_CompanyName = DBO.GetCompanyName();

            Application.Run(new Form_Main());
        }
    }
}
