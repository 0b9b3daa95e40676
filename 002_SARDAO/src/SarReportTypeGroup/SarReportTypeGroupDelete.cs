/*
 * Removes report type group rows by ID through the bridge DAO, either one at a time or as a batch.
 * The batch path checks every input ID first. It then reloads the rows in one query and passes
 * them to the bridge only when the reloaded count matches the input count, so a batch that fails
 * validation deletes nothing.
 */
using Inventec.Common.Logging;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Validation;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupDelete : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> bridgeDAO;

        public SarReportTypeGroupDelete()
        {
            this.bridgeDAO = new BridgeDAO<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
        }
        
        public bool Delete(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
        {
            // A null row, or an ID of zero or less, returns false without calling the bridge.
            return this.IsNotNull(data) && this.IsGreaterThanZero(data.ID) && this.bridgeDAO.Delete(data.ID);
        }
        public bool DeleteList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                // A null or empty list fails here, and the method returns false.
                valid = valid && this.IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listIdNotFound = new List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
                    List<long> listId = new List<long>();
                    foreach (var item in listData)
                    {
                        if (item.ID > 0)
                        {
                            listId.Add(item.ID);
                        }
                        else
                        {
                            listIdNotFound.Add(item);
                        }
                    }
                    // A single ID of zero or less stops the whole batch after a warning, and none
                    // of the valid rows in the same list are deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (var context = new AppContext())
                        {
                            // Loads the rows in one query, using a Contains filter on the
                            // collected IDs, inside a context opened only for this step.
                            var listRaw = context.SAR_REPORT_TYPE_GROUP.Where(o => listId.Contains(o.ID)).ToList();
                            // The count check rejects both missing IDs and duplicates: input IDs 5
                            // and 5 load one row, 1 does not equal 2, so nothing is deleted and
                            // false is returned.
                            if (listRaw != null && listRaw.Count == listData.Count)
                            {
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            }
                            else
                            {
                                this.Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (DbEntityValidationException dbException)
            {
                // Validation errors are traced in detail before the input list is logged; both
                // catch paths report false instead of throwing.
                this.Logging(LogUtil.TraceDbException(dbException), LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(dbException);
                result = false;
            }
            catch (Exception ex)
            {
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
