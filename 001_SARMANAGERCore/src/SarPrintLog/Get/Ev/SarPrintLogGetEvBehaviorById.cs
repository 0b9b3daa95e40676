/*
 * Reads one SAR_PRINT_LOG by its numeric id through the DAO, passing a new, unfilled
 * SarPrintLogFilterQuery.
 */
using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarPrintLog.Get.Ev
{
    class SarPrintLogGetEvBehaviorById : BeanObjectBase, ISarPrintLogGetEv
    {
        private long id;

        internal SarPrintLogGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR.EFMODEL.DataModels.SAR_PRINT_LOG ISarPrintLogGetEv.Run()
        {
            try
            {
                return DAOWorker.SarPrintLogDAO.GetById(this.id, new SarPrintLogFilterQuery().Query());
            }
            catch (Exception ex)
            {
                // Any exception is logged and sets param.HasException, and the method returns
                // null, so callers can check that flag to spot the failure.
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
