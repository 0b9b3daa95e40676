/*
 * Drives the library end to end against the configured database and prints each outcome. It
 * creates a report status, a form type and a form with its data, then searches the form view,
 * tries an update on the locked form, reads a print log back by its unique code and finds three
 * reports by keyword. Every code carries the same time suffix, and later steps reuse IDs read from
 * objects after earlier creates.
 */
using Inventec.Token.ResourceSystem;
using SAR.DAO.Sql;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Core.SarForm;
using SAR.MANAGER.Core.SarForm.Get;
using SAR.MANAGER.Core.SarPrintLog;
using SAR.MANAGER.Core.SarReport;
using SAR.MANAGER.Core.SarReport.Get;
using SAR.MANAGER.Core.SarReportStt;
using SAR.SDO;
using System;
using System.Collections.Generic;

namespace SAR.Example
{
    /// <summary>
    /// Runs a few jobs of the library end to end, as a manager of the host program would, and
    /// prints what came back. The settings are in App.config.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The HHmmss time, e.g. 143005 at 14:30:05, suffixes every code, so runs at different
            // seconds of a day use different codes.
            string code = DateTime.Now.ToString("HHmmss");

            var sttBO = new SarReportSttBO();
            var stt = new SAR_REPORT_STT { REPORT_STT_CODE = "STT" + code, REPORT_STT_NAME = "Dang xu ly" };
            Console.WriteLine("report status created: {0} (ID {1})", sttBO.Create(stt), stt.ID);

            var formType = new SAR_FORM_TYPE { FORM_TYPE_CODE = "FT" + code, FORM_TYPE_NAME = "Bieu mau" };
            // Created through its DAO rather than a BO; its ID then becomes the form's
            // FORM_TYPE_ID.
            new SAR.DAO.SarFormType.SarFormTypeDAO().Create(formType);
            var formBO = new SarFormBO();
            var sdo = new SarFormCreateOrUpdateSDO
            {
                SarForm = new SAR_FORM { FORM_TYPE_ID = formType.ID, DESCRIPTION = "Bao cao thang" },
                SarFormDatas = new List<SAR_FORM_DATA> { new SAR_FORM_DATA { KEY = "THANG", VALUE = "12" } }
            };
            Console.WriteLine("form created with its data: {0} (ID {1})", formBO.Create(sdo), sdo.SarForm.ID);

            var forms = formBO.Get<List<V_SAR_FORM>>(new SarFormViewFilterQuery { FORM_TYPE_CODE__EXACT = formType.FORM_TYPE_CODE });
            forms.ForEach(o => Console.WriteLine("form found: ID {0}, type {1} {2}", o.ID, o.FORM_TYPE_CODE, o.FORM_TYPE_NAME));

            Console.WriteLine("form locked: {0}", formBO.ChangeLock(sdo.SarForm));
            // The messages printed below come from this second BO's param, not from formBO's.
            var lockedBO = new SarFormBO();
            var form = lockedBO.Get<SAR_FORM>(sdo.SarForm.ID);
            form.DESCRIPTION = "Sua";
            Console.WriteLine("update of the locked form: {0}, messages: {1}", lockedBO.Update(form), string.Join(",", lockedBO.param.Messages));

            var printLogBO = new SarPrintLogBO();
            var printLog = new SarPrintLogSDO { PrintTypeCode = "PT01", PrintTypeName = "Phieu kham", LogginName = "", UniqueCode = "U" + code, DataContent = "noi dung" };
            Console.WriteLine("print recorded: {0}", printLogBO.Create(printLog));
            var sqlDAO = new SqlDAO();
            // @p0 takes UniqueCode; the single ID that comes back is then read through the BO.
            var printed = printLogBO.Get<SAR_PRINT_LOG>(sqlDAO.GetSqlSingle<long>("SELECT ID FROM SAR_PRINT_LOG WHERE UNIQUE_CODE = @p0", printLog.UniqueCode));
            Console.WriteLine("print read back: {0} {1} by {2}", printed.PRINT_TYPE_CODE, printed.UNIQUE_CODE, printed.LOGINNAME);

            string me = ResourceTokenManager.GetLoginName();
            // All three share one status: one is created by the signed-in user, one is public by
            // another creator and one is not public by that creator. Each code contains code, the
            // keyword searched for below.
            sqlDAO.Insert(new List<SAR_REPORT> {
                new SAR_REPORT { REPORT_CODE = "R" + code, REPORT_NAME = "Bao cao cua toi", REPORT_STT_ID = stt.ID, CREATOR = me },
                new SAR_REPORT { REPORT_CODE = "P" + code, REPORT_NAME = "Bao cao cong khai", REPORT_STT_ID = stt.ID, CREATOR = "khac", IS_PUBLIC = 1 },
                new SAR_REPORT { REPORT_CODE = "H" + code, REPORT_NAME = "Bao cao rieng", REPORT_STT_ID = stt.ID, CREATOR = "khac" } });
            var reports = new SarReportBO().Get<List<V_SAR_REPORT>>(new SarReportViewFilterQuery { KEY_WORD = code });
            reports.ForEach(o => Console.WriteLine("report {0} sees: {1} {2} ({3})", me, o.REPORT_CODE, o.REPORT_NAME, o.REPORT_STT_NAME));
        }
    }
}
