/*
 * Runs a filtered list query against the V_SAR_REPORT_TEMPLATE view. Run builds a search object
 * from the view filter through Query() and passes it to the DAO's GetView method, not Get, with
 * the shared CommonParam.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.DAO;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarReportTemplate.Get.ListV;

namespace SAR.MANAGER.Core.SarReportTemplate.Get.ListV
{
    partial class SarReportTemplateGetListVBehaviorByViewFilterQuery : BeanObjectBase, ISarReportTemplateGetListV
    {
        private SarReportTemplateViewFilterQuery filterQuery;
        internal SarReportTemplateGetListVBehaviorByViewFilterQuery(CommonParam param, SarReportTemplateViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<V_SAR_REPORT_TEMPLATE> ISarReportTemplateGetListV.Run()
        {
            try
            {
                // The view filter is turned into a search object here, on each call, and GetView
                // runs it against the view rows.
                return DAOWorker.SarReportTemplateDAO.GetView(this.filterQuery.Query(), param);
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
