/*
 * Inserts a list of report templates with one DAO CreateList call. Check first runs the validity
 * check on the whole list, then a code-existence check on each item with no ID. It stops at the
 * first failure, and nothing is inserted unless every check passes. Unlike the single-item create,
 * CREATOR values go to the DAO unchanged.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportTemplate.Create
{
    /// <summary>
    /// ci core: chi tiet core
    /// </summary>
    class SarReportTemplateCreateBehaviorListEv : BeanObjectBase, ISarReportTemplateCreate
    {
        List<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE> entities;

        internal SarReportTemplateCreateBehaviorListEv(CommonParam param, List<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE> datas)
            : base(param)
        {
            this.entities = datas;
        }

        bool ISarReportTemplateCreate.Run()
        {
            bool result = false;
            try
            {
                result = this.Check() && DAOWorker.SarReportTemplateDAO.CreateList(this.entities);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        private bool Check()
        {
            bool result = true;
            try
            {
                // The list overload of the validity check runs once for the whole list, before any
                // code lookup.
                result = result && SAR.MANAGER.Core.Check.SarReportTemplateCheckVerifyValidData.Verify(param, entities);
                // An empty list makes no code lookups, so the result then depends only on the
                // validity check and CreateList.
                foreach (var entity in entities)
                {
                    result = result && SAR.MANAGER.Core.Check.SarReportTemplateCheckVerifyExistsCode.Verify(param, entity.REPORT_TEMPLATE_CODE, null);
                    // The break stops further lookups once an item fails; for example, a failure
                    // on item 2 of 5 skips items 3 to 5.
                    if(!result)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
