/*
 * Runs a filtered list query for SAR_REPORT_STT records. The filter given at construction turns
 * into a search object through Query(), and DAOWorker.SarReportSttDAO runs that search with the
 * shared CommonParam.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.DAO;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportStt.Get.ListEv;

namespace SAR.MANAGER.Core.SarReportStt.Get.ListEv
{
    partial class SarReportSttGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportSttGetListEv
    {
        private SarReportSttFilterQuery filterQuery;
        internal SarReportSttGetListEvBehaviorByFilterQuery(CommonParam param, SarReportSttFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_REPORT_STT> ISarReportSttGetListEv.Run()
        {
            try
            {
                // Query() is called on each Run, so the filter's expressions are built at that
                // point, not when this object is constructed.
                return DAOWorker.SarReportSttDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // On failure the caller gets null, not an empty list, and param.HasException is
                // set.
                param.HasException = true;
                return null;
            }
            
        }
    }
}
