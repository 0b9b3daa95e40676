/*
 * Toggles a form's IS_ACTIVE flag. It reloads the stored SAR_FORM by the given entity's ID through
 * SarFormBO, flips the flag on that reloaded copy and writes it back with the DAO. Only after a
 * successful write does it copy the new flag onto the caller's object.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Lock
{
	class SarFormChangeLockBehaviorEv : BeanObjectBase, ISarFormChangeLock
	{
		private SAR.EFMODEL.DataModels.SAR_FORM entity; 

		internal SarFormChangeLockBehaviorEv(CommonParam param, SAR.EFMODEL.DataModels.SAR_FORM data)
			: base(param)
		{
			this.entity = data; 
		}

		bool ISarFormChangeLock.Run()
		{
			bool result = false;
			try
			{
                SAR.EFMODEL.DataModels.SAR_FORM raw = new SarFormBO().Get<SAR_FORM>(entity.ID);
                if(raw != null)
                {
                    // Only a value of 1 counts as active: 1 becomes 0, and 0 or any other value
                    // becomes 1.
                    if (raw.IS_ACTIVE == 1)
                    {
                        raw.IS_ACTIVE = 0;
                    }
                    else
                    {
                        raw.IS_ACTIVE = 1;
                    }
                    result = DAOWorker.SarFormDAO.Update(raw);
                    // The caller's entity changes only after a successful update, so a failed
                    // write leaves it as it was.
                    if (result) entity.IS_ACTIVE = raw.IS_ACTIVE;
                }
                else
                {
                    BugUtil.SetBugCode(this.param, SAR.LibraryBug.Bug.Enum.SAR_FORM_KHONG_TON_TAI);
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
