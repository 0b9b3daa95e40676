/*
 * Fetches SAR_PRINT_TYPE rows by turning the stored filter into a query for the DAO, and reports
 * failures through the shared param instead of throwing.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.MANAGER.Base;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintType.Get.ListEv
{
    partial class SarPrintTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarPrintTypeGetListEv
    {
        private SarPrintTypeFilterQuery filterQuery;
        internal SarPrintTypeGetListEvBehaviorByFilterQuery(CommonParam param, SarPrintTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_PRINT_TYPE> ISarPrintTypeGetListEv.Run()
        {
            try
            {
                return SAR.MANAGER.Base.DAOWorker.SarPrintTypeDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                // On any exception the error is logged, HasException is flagged and null is
                // returned, so callers must check param rather than expect an empty list.
                LogSystem.Error(ex);
                param.HasException = true;
                return null;
            }
        }
    }
}
