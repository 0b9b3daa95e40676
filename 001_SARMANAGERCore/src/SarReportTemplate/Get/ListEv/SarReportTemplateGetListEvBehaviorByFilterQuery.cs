/*
 * Runs a filtered list query for SAR_REPORT_TEMPLATE records. Run builds a search object from the
 * filter through Query() and passes it to DAOWorker.SarReportTemplateDAO.Get with the shared
 * CommonParam.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.DAO;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportTemplate.Get.ListEv;

namespace SAR.MANAGER.Core.SarReportTemplate.Get.ListEv
{
    partial class SarReportTemplateGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarReportTemplateGetListEv
    {
        private SarReportTemplateFilterQuery filterQuery;
        internal SarReportTemplateGetListEvBehaviorByFilterQuery(CommonParam param, SarReportTemplateFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_REPORT_TEMPLATE> ISarReportTemplateGetListEv.Run()
        {
            try
            {
                // The filter is turned into a search object here, on each call, so changes made to
                // the filter before Run still take effect.
                return DAOWorker.SarReportTemplateDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Errors are reported through param.HasException and a null result, which callers
                // must tell apart from an empty list.
                param.HasException = true;
                return null;
            }
            
        }
    }
}
