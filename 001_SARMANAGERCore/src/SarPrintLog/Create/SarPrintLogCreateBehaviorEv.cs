/*
 * Creates one print-log row from a SAR_PRINT_LOG the caller has already filled.
 * SarPrintLogCreateBehaviorFactory builds this behavior when the input's exact type is
 * SAR_PRINT_LOG.
 */
using Inventec.Common.String;
using Inventec.Core;
using Inventec.Token.ResourceSystem;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarPrintLog.Create
{
    class SarPrintLogCreateBehaviorEv : BeanObjectBase, ISarPrintLogCreate
    {
        private SAR.EFMODEL.DataModels.SAR_PRINT_LOG entity;

        internal SarPrintLogCreateBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_PRINT_LOG data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarPrintLogCreate.Run()
        {
            bool result = false;
            try
            {
                // The row goes unchanged to the DAO, but only after
                // SarPrintLogCheckVerifyValidData accepts it. A failed check or a DAO failure
                // returns false, and an exception also sets param.HasException.
                result = this.Check() && DAOWorker.SarPrintLogDAO.Create(this.entity);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// An exception thrown by the verifier is logged here and counts as failed validation.
        /// </summary>
        private bool Check()
        {
            bool result = true;
            try
            {
                result = result && SAR.MANAGER.Core.Check.SarPrintLogCheckVerifyValidData.Verify(param, this.entity);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
