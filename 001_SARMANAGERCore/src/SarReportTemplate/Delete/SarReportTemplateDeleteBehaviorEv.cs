/*
 * Removes one report template by calling the DAO's Truncate with the entity. Truncate runs only
 * after the unlock check passes for the stored template with this entity's ID. The check uses only
 * the ID, so the other fields don't affect whether deletion goes ahead. An exception in either
 * step sets param.HasException and returns false.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarReportTemplate.Delete
{
    /// <summary>
    /// ci core: chi tiet core
    /// </summary>
    class SarReportTemplateDeleteBehaviorEv : BeanObjectBase, ISarReportTemplateDelete
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE entity;

        internal SarReportTemplateDeleteBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportTemplateDelete.Run()
        {
            bool result = false;
            try
            {
                // If Check returns false, the && keeps Truncate from running.
                result = this.Check() && DAOWorker.SarReportTemplateDAO.Truncate(this.entity);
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
                result = result && SAR.MANAGER.Core.Check.SarReportTemplateCheckVerifyIsUnlock.Verify( param, this.entity.ID);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
