using Inventec.Core;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.SarForm.Update;
using System;

namespace SAR.MANAGER.Core.SarForm.Create
{
    /// <summary>
    /// Stores the form through the form's own create or update behaviour (update when it has an ID),
    /// then its data rows under its ID, only when every row is valid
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
                result = form != null && form.ID > 0
                    ? ((ISarFormUpdate)new SarFormUpdateBehaviorEv(param, form)).Run()
                    : ((ISarFormCreate)new SarFormCreateBehaviorEv(param, form)).Run();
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
