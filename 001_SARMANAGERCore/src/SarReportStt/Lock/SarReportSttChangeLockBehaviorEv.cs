/*
 * Toggles a stored report status row's IS_ACTIVE between 1 and 0 and saves it. Run reloads the row
 * by the caller's ID through SarReportSttBO, so the flip follows the stored value, not the value
 * the caller sent. Only after a successful update is the new value copied onto the caller's
 * entity. A missing row sets a bug code on param, and exceptions set param.HasException.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportStt.Lock
{
    /// <summary>
    /// ci core: chi tiet core
    /// </summary>
    class SarReportSttChangeLockBehaviorEv : BeanObjectBase, ISarReportSttChangeLock
    {
        SAR.EFMODEL.DataModels.SAR_REPORT_STT entity;

        internal SarReportSttChangeLockBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_REPORT_STT data)
            : base(param)
        {
            this.entity = data;
        }

        bool ISarReportSttChangeLock.Run()
        {
            bool result = false;
            try
            {
                // SarReportSttBO.Get returns null on any internal error, so an error here also
                // takes the not-found branch.
                var raw = new SarReportSttBO().Get<SAR.EFMODEL.DataModels.SAR_REPORT_STT>(this.entity.ID);
                if (raw != null)
                {
                    // Only 1 becomes 0; 0 and any other value become 1.
                    if (raw.IS_ACTIVE == 1)
                    {
                        raw.IS_ACTIVE = 0;
                    }
                    else
                    {
                        raw.IS_ACTIVE = 1;
                    }
                    result = DAOWorker.SarReportSttDAO.Update(raw);
                    if (result)
                        this.entity.IS_ACTIVE = raw.IS_ACTIVE;
                }
                else
                {
                    BugUtil.SetBugCode(param, SAR.LibraryBug.Bug.Enum.PM_SARPM_00045);
                }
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
