/*
 * Stores a batch of print logs. Each SarPrintLogSDO in the list is mapped to a SAR_PRINT_LOG the
 * same way the single-SDO behavior maps it, then checked and created on its own. Items that fail
 * their check or their DAO call are skipped or logged and do not change the result. The method
 * therefore reports true once the loop ends.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;
using System.Collections.Generic;


namespace SAR.MANAGER.Core.SarPrintLog.Create
{
    class SarPrintLogCreateListBehaviorSDO : BeanObjectBase, ISarPrintLogCreate
    {
        private List<SAR.SDO.SarPrintLogSDO> entitys;

        public SarPrintLogCreateListBehaviorSDO(CommonParam param, List<SAR.SDO.SarPrintLogSDO> datas)
            : base(param)
        {
            this.entitys = datas;
        }

        bool ISarPrintLogCreate.Run()
        {
            bool result = false;
            try
            {
                // A null or empty list throws here, and the catch below turns that into
                // param.HasException and false.
                if (this.entitys == null || this.entitys.Count == 0) throw new ArgumentNullException("List SarPrintLogSDO is null");

                // No transaction is opened here. An exception part way through, such as from a
                // null element, stops the loop and returns false, and rows created before it are
                // not removed by this code.
                foreach (var e in entitys)
                {

                    SAR.EFMODEL.DataModels.SAR_PRINT_LOG raw = new SAR_PRINT_LOG();
                    raw.DATA_CONTENT = Inventec.Common.String.CountVi.SubStringVi(e.DataContent, 2000);
                    if (string.IsNullOrEmpty(e.LogginName))
                    {
                        raw.LOGINNAME = Inventec.Token.ResourceSystem.ResourceTokenManager.GetLoginName();
                        raw.CREATOR = Inventec.Token.ResourceSystem.ResourceTokenManager.GetLoginName();
                    }
                    else
                    {
                        raw.CREATOR = e.LogginName;
                        raw.LOGINNAME = e.LogginName;
                    }
                    raw.PRINT_TIME = e.PrintTime;
                    raw.PRINT_TYPE_CODE = e.PrintTypeCode;
                    raw.PRINT_TYPE_NAME = e.PrintTypeName;
                    raw.MODIFIER = raw.CREATOR;
                    raw.UNIQUE_CODE = e.UniqueCode;
                    raw.IP = e.Ip;
                    raw.NUM_ORDER = e.NumOrder;
                    raw.PRINT_REASON = e.PrintReason;

                    // Example: with three items where the second fails Check, the first and third
                    // are created, the second is skipped without a log entry, and Run still
                    // returns true.
                    if (this.Check(raw))
                    {
                        bool resultSub = DAOWorker.SarPrintLogDAO.Create(raw);
                        if(!resultSub)
                            Inventec.Common.Logging.LogSystem.Error("Tao printlog that bai. " + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => raw), raw));
                    }
                }
                result = true;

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
        /// Unlike the single-SDO behavior, this one checks the required fields (print type code,
        /// login name and unique code) on the mapped row. Those checks run after
        /// SarPrintLogCheckVerifyValidData, and any exception counts as a failed item.
        /// </summary>
        private bool Check(SAR_PRINT_LOG raw)
        {
            bool result = true;
            try
            {
                result = result && SAR.MANAGER.Core.Check.SarPrintLogCheckVerifyValidData.Verify(param, raw);
                result = result && base.IsNotNull(raw.PRINT_TYPE_CODE);
                result = result && base.IsNotNull(raw.LOGINNAME);
                result = result && base.IsNotNull(raw.UNIQUE_CODE);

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
