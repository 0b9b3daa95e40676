/*
 * Answers two questions about report type group rows before a write: whether a row is unlocked,
 * which is passed straight to the bridge DAO, and whether another live row already uses a code.
 * The code check opens its own context, and on failure it logs the inputs and rethrows.
 */
using Inventec.Common.Logging;
using SAR.DAO.Base;
using System;
using System.Linq;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupCheck : Inventec.Core.EntityBase
    {
        private BridgeDAO<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> bridgeDAO;

        public SarReportTypeGroupCheck()
        {
            this.bridgeDAO = new BridgeDAO<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
        }
        
        public bool IsUnLock(long id)
        {
			return this.bridgeDAO.IsUnLock(id);
        }
      
        public bool ExistsCode(string code, long? id)
        {
            bool result = false;
            try
            {
                code = code == null ? "" : code;
                // A null id becomes -1, so only a row with ID -1 is left out and a create is
                // checked against every other live row.
                id = id ?? -1;
                long count = 0;
                using (var context = new AppContext())
                {
                    // Rows with IS_DELETE equal to 1 are ignored, so the code of a deleted row
                    // counts as free.
                    count = context.SAR_REPORT_TYPE_GROUP.Where(p => p.REPORT_TYPE_GROUP_CODE.Equals(code) && p.ID != id && (p.IS_DELETE != 1)).Count();
                }
                result = count > 0;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }
}
