using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Create
{
    /// <summary>
    /// Stores the form (updated, when it has an ID, only while it is unlocked), then its valid data rows under its ID
    /// </summary>
    class SarFormCreateOrUpdateBehaviorSDO : BeanObjectBase, ISarFormCreate
    {
        private SAR.SDO.SarFormCreateOrUpdateSDO entity;

        internal SarFormCreateOrUpdateBehaviorSDO(CommonParam param, SAR.SDO.SarFormCreateOrUpdateSDO data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarFormCreate.Run()
        {
            bool result = false;
            try
            {
                var form = this.entity.SarForm;
                SAR.EFMODEL.DataModels.SAR_FORM current = null;
                result = SAR.MANAGER.Core.Check.SarFormCheckVerifyValidData.Verify(param, form)
                    && (form.ID > 0
                        ? SAR.MANAGER.Core.Check.SarFormCheckVerifyIsUnlock.Verify(param, form.ID, ref current) && DAOWorker.SarFormDAO.Update(form)
                        : DAOWorker.SarFormDAO.Create(form));
                if (result && this.entity.SarFormDatas != null && this.entity.SarFormDatas.Count > 0)
                {
                    this.entity.SarFormDatas.ForEach(o => o.FORM_ID = form.ID);
                    result = this.entity.SarFormDatas.TrueForAll(o => SAR.MANAGER.Core.Check.SarFormDataCheckVerifyValidData.Verify(param, o))
                        && DAOWorker.SarFormDataDAO.CreateList(this.entity.SarFormDatas);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }
    }
}
