/*
 * Inserts one report template after validating it. Run first replaces an empty CREATOR with null.
 * Check then runs the data validity check, followed by a code-existence check with no ID. The DAO
 * create runs only when both pass. Exceptions from either step set param.HasException and return
 * false, while a failed check returns false without that flag.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportTemplate.Create
{
    /// <summary>
    /// ci core: chi tiet core
    /// </summary>
    class SarReportTemplateCreateBehaviorEv : BeanObjectBase, ISarReportTemplateCreate
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE entity;

        internal SarReportTemplateCreateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportTemplateCreate.Run()
        {
            bool result = false;
            try
            {
                // This runs before Check, so the validators and the DAO both see the replaced
                // value. A null CREATOR is left unchanged.
                if (entity.CREATOR == "")
                {
                    entity.CREATOR = null;
                }
                result = this.Check() && DAOWorker.SarReportTemplateDAO.Create(this.entity);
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
                result = result && SAR.MANAGER.Core.Check.SarReportTemplateCheckVerifyValidData.Verify(param, entity);
                // Null is passed where the status update passes entity.ID, because a row being
                // created has no ID yet.
                result = result && SAR.MANAGER.Core.Check.SarReportTemplateCheckVerifyExistsCode.Verify(param, entity.REPORT_TEMPLATE_CODE, null);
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
