/*
 * Creates a SAR_FORM_DATA record. The constructor keeps the entity and passes param to the base.
 * Run, which is reachable only through ISarFormDataCreate, validates the entity with
 * SarFormDataCheckVerifyValidData and then calls SarFormDataDAO.Create. Run returns false when
 * validation fails or when anything throws; in the throwing case the error is logged and
 * param.HasException is set.
 */
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using Inventec.Core;
using SAR.MANAGER.Base;
using SAR.MANAGER.Core.Check;
using System;

namespace SAR.MANAGER.Core.SarFormData.Create
{
    /// <summary>
    /// Logic chuẩn:
    /// - Xử lý validate dữ liệu
    /// - Thực hiện gọi DAO Create
    /// </summary>
    class SarFormDataCreateBehaviorEv : BeanObjectBase, ISarFormDataCreate
    {
        /// <summary>
        /// Dữ liệu cần tạo
        /// </summary>
        private SAR_FORM_DATA entity;

        internal SarFormDataCreateBehaviorEv(CommonParam param, SAR_FORM_DATA data)
            : base(param)
        {
            // The entity is held by reference and read only when Run is called.
            this.entity = data;
        }

        bool ISarFormDataCreate.Run()
        {
            bool result = false;
            try
            {
                // && short-circuits, so the DAO is never called when Check returns false.
                // Otherwise the result is the DAO's own success flag.
                result = Check() && DAOWorker.SarFormDataDAO.Create(entity);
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
                // result starts as true, so it equals the validator's answer, which reports into
                // the same param.
                result = result && SarFormDataCheckVerifyValidData.Verify(param, this.entity);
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
