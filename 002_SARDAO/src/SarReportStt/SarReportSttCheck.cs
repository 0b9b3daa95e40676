/*
 * Checks report-status rows: lock state through a shared BridgeDAO, and code uniqueness through a
 * direct count query.
 */
using System;
using System.Linq;
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttCheck : EntityBase
    {
        private BridgeDAO<SAR_REPORT_STT> bridgeDAO;

        public SarReportSttCheck()
		{
            bridgeDAO = new BridgeDAO<SAR_REPORT_STT>();
		}

		public bool IsUnLock(long id)
		{
            return bridgeDAO.IsUnLock(id);
        }

        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                // A null code is matched as an empty string, and a null id becomes -1, which
                // excludes no row unless one has ID -1. Passing a row's own ID keeps it from
                // counting against itself.
                code = code == null ? "" : code;
                id = id ?? -1;

                long count = 0;
                using (var dbContext = new AppContext())
                {
	                // Rows whose IS_DELETE is 1 are ignored; a null IS_DELETE counts as live.
	                count = dbContext.SAR_REPORT_STT.Where(p => p.REPORT_STT_CODE.Equals(code) && p.ID != id && (!p.IS_DELETE.HasValue || p.IS_DELETE.Value != 1)).Count();
                }
                result = count > 0;
            }
            catch (Exception)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }
}
