/*
 * Turns one SarPrintLogSDO into a SAR_PRINT_LOG and stores it. The SDO's print type code, login
 * name and unique code must each pass base.IsNotNull. The fields are then copied into raw, raw is
 * validated, and only a valid row is created through the DAO.
 */
using Inventec.Core;
using Inventec.Token.ResourceSystem;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarPrintLog.Create
{
    class SarPrintLogCreateBehaviorSDO : BeanObjectBase, ISarPrintLogCreate
    {
        private SAR.SDO.SarPrintLogSDO entity;
        /// <summary>
        /// Run fills this row before Check reads it, so Check must not be called any earlier.
        /// </summary>
        private SAR.EFMODEL.DataModels.SAR_PRINT_LOG raw;

        public SarPrintLogCreateBehaviorSDO(CommonParam param, SAR.SDO.SarPrintLogSDO data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarPrintLogCreate.Run()
        {
            bool result = false;
            try
            {
                bool valid = true;

                valid = valid && base.IsNotNull(this.entity.PrintTypeCode);
                valid = valid && base.IsNotNull(this.entity.LogginName);

                valid = valid && base.IsNotNull(this.entity.UniqueCode);

                // If any required SDO field fails, no row is built, param gets the
                // HeThongKhongNhanDuocKetQua message and the method returns false.
                if (valid)
                {
                    raw = new SAR_PRINT_LOG();
                    // The data content is passed through CountVi.SubStringVi with a limit of 2000
                    // before it is stored.
                    raw.DATA_CONTENT = Inventec.Common.String.CountVi.SubStringVi(this.entity.DataContent, 2000);
                    // A null or empty login name falls back to the login name from
                    // ResourceTokenManager for both LOGINNAME and CREATOR. Otherwise the SDO's
                    // value is used for both.
                    if(string.IsNullOrEmpty(entity.LogginName))
                    {
                        raw.LOGINNAME = Inventec.Token.ResourceSystem.ResourceTokenManager.GetLoginName();
                        raw.CREATOR = ResourceTokenManager.GetLoginName();
                    }
                    else
                    {
                        raw.CREATOR = entity.LogginName;
                        raw.LOGINNAME = entity.LogginName;
                    }
                    raw.PRINT_TIME = this.entity.PrintTime;
                    raw.PRINT_TYPE_CODE = this.entity.PrintTypeCode;
                    raw.PRINT_TYPE_NAME = this.entity.PrintTypeName;
                    // The modifier is always the same as the creator, whichever source the creator
                    // came from.
                    raw.MODIFIER = raw.CREATOR;
                    raw.UNIQUE_CODE = this.entity.UniqueCode;
                    raw.IP = entity.Ip;
                    raw.NUM_ORDER = entity.NumOrder;
                    raw.PRINT_REASON = entity.PrintReason;
                    // Check runs only after raw is fully built, and a failed check skips the DAO.
                    result = this.Check() && DAOWorker.SarPrintLogDAO.Create(raw);
                }
                else
                {
                    MessageUtil.SetMessage(param, SAR.LibraryMessage.Message.Enum.HeThongKhongNhanDuocKetQua);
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

        private bool Check()
        {
            bool result = true;
            try
            {
                result = result && SAR.MANAGER.Core.Check.SarPrintLogCheckVerifyValidData.Verify(param, raw);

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
