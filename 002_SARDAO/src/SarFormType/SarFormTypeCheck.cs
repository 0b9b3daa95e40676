/*
 * Answers pre-write questions about SAR_FORM_TYPE rows: IsUnLock defers to a BridgeDAO, and
 * ExistsCode queries a fresh AppContext to see whether another non-deleted row already uses a form
 * type code.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using Inventec.Common.Repository;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using System;
using System.Linq;
using SAR.DAO.Base;

namespace SAR.DAO.SarFormType
{
    class SarFormTypeCheck : EntityBase
    {
        private BridgeDAO<SAR_FORM_TYPE> bridgeDAO;
		
        public SarFormTypeCheck()
        {
            this.bridgeDAO = new BridgeDAO<SAR_FORM_TYPE>();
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
                // A null code is compared as the empty string, and a null id becomes -1, which
                // excludes no row with a positive ID.
                code = code ?? "";
                id = id ?? -1;
                long count = 0;
                using (AppContext context = new AppContext())
                {
                    // Rows whose IS_DELETE is 1 are ignored, and a null IS_DELETE counts as not
                    // deleted.
                    count = context.SAR_FORM_TYPE.Where(p => p.FORM_TYPE_CODE.Equals(code) && p.ID != id && (!p.IS_DELETE.HasValue || p.IS_DELETE.Value != 1)).Count();						
                }
                result = count > 0;
            }
            catch (Exception)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => code), code) + LogUtil.TraceData(LogUtil.GetMemberName(() => id), id), LogType.Error);
                // Failures are logged and rethrown instead of returning false, so an error is not
                // read as the code being free.
                throw;
            }
            return result;
        }
    }
}
