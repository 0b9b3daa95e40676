using Inventec.Core;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Create
{
    /// <summary>
    /// Stores the form (updated when it has an ID), then its data rows under its ID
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
                result = SAR.MANAGER.Core.Check.SarFormCheckVerifyValidData.Verify(param, form)
                    && (form.ID > 0 ? DAOWorker.SarFormDAO.Update(form) : DAOWorker.SarFormDAO.Create(form));
                if (result && this.entity.SarFormDatas != null && this.entity.SarFormDatas.Count > 0)
                {
                    this.entity.SarFormDatas.ForEach(o => o.FORM_ID = form.ID);
                    result = DAOWorker.SarFormDataDAO.CreateList(this.entity.SarFormDatas);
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
