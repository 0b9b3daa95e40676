/*
 * Deletes SAR_REPORT_STT records through a BridgeDAO, either one record by its ID or a whole list.
 * The list path first checks that every ID is positive. It then reloads the matching rows from a
 * fresh AppContext and passes those loaded rows to the bridge only when their count equals the
 * input count; otherwise it logs a warning and returns false. Exceptions are caught, logged
 * together with the input, and turned into false.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttDelete : EntityBase
    {
        private BridgeDAO<SAR_REPORT_STT> bridgeDAO;

        public SarReportSttDelete()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_STT>();
        }

        public bool Delete(SAR_REPORT_STT data)
        {
            // Short-circuits: a null record or an ID of 0 or less returns false without reaching
            // the bridge.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<SAR_REPORT_STT> listData)
        {
            bool result = false;
            try
            {
                if (IsNotNullOrEmpty(listData))
                {
                    List<SAR_REPORT_STT> listIdNotFound = new List<SAR_REPORT_STT>();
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

                    // One bad ID cancels the whole batch. For example, IDs 5, 0, 7 log the item
                    // with ID 0 and return false, and neither 5 nor 7 is deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        this.Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (var dbContext = new AppContext())
                        {
                            // Loads the stored rows whose IDs appear in the input; the bridge
                            // receives these loaded rows, not the caller's objects.
                            var listRaw = dbContext.SAR_REPORT_STT.Where(o => listId.Contains(o.ID)).ToList();
                            // The count check rejects both missing rows and repeated IDs. For
                            // example, input IDs 5, 5 load one row, and 1 is not 2, so nothing is
                            // deleted.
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
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                this.Logging(LogUtil.TraceDbException(ex), LogType.Error);
                this.Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                Inventec.Common.Logging.LogSystem.Error(ex);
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
