/*
 * Runs the checks made on print type rows before they are written. The unlock check is passed
 * straight to the shared bridge, while the code check queries the table directly through its own
 * AppContext.
 */
using System;
using System.Linq;
using Inventec.Common.Logging;
using SAR.DAO.Base;
using SAR.DAO.SarPrintType;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;


namespace SAR.DAO.SarPrintType
{
    class SarPrintTypeCheck : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR_PRINT_TYPE> bridgeDAO;

        public SarPrintTypeCheck()
        {
            bridgeDAO = new BridgeDAO<SAR_PRINT_TYPE>();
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
                code = code ?? "";
                // A null id becomes -1, so the ID filter then skips only a row with ID -1 and any
                // other live row with the same code counts.
                id = id ?? -1;
                long count = 0;
                using (var appContext = new AppContext())
                {
                    // A row counts when IS_DELETE is null or not 1, so soft-deleted rows never
                    // block a code.
                    count = appContext.SAR_PRINT_TYPE.Where(p => p.PRINT_TYPE_CODE.Equals(code) && (p.ID != id && (p.IS_DELETE == null || p.IS_DELETE != 1))).Count();
                }
                result |= count > 0;
            }
            catch (Exception)
            {
                // Logs the code and id that were checked, then rethrows so the caller still sees
                // the failure.
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                throw;
            }
            return result;
        }
    }

}
