/*
 * Deletes print type config rows through the shared bridge, one row by ID or many as a batch. The
 * batch path first reloads the rows from the database and only deletes when every input item has a
 * positive ID and matches exactly one loaded row. Failures are logged and returned as false rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Common.Logging;
using SAR.DAO.Base;
using SAR.DAO.SarPrintTypeCfg;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarPrintTypeCfg
{
    class SarPrintTypeCfgDelete : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR_PRINT_TYPE_CFG> bridgeDAO;

        public SarPrintTypeCfgDelete()
        {
            bridgeDAO = new BridgeDAO<SAR_PRINT_TYPE_CFG>();
        }
        public bool Delete(SAR_PRINT_TYPE_CFG data)
        {
            // Needs a non-null entity with a positive ID, and only the ID is passed on to the
            // bridge.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Delete(data.ID);
        }

        public bool DeleteList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            bool result = false;
            try
            {
                bool valid = true;
                // A null or empty list skips all work and returns false.
                valid = valid && IsNotNullOrEmpty(listData);
                if (valid)
                {
                    List<SAR_PRINT_TYPE_CFG> listIdNotFound = new List<SAR_PRINT_TYPE_CFG>();
                    List<long> listId = new List<long>();
                    foreach (var data in listData)
                    {
                        if (data.ID > 0)
                            listId.Add(data.ID);
                        else
                            listIdNotFound.Add(data);
                    }

                    // One item with ID <= 0 aborts the whole batch: a warning is logged and
                    // nothing is deleted.
                    if (listIdNotFound.Count > 0)
                    {
                        Logging("Danh sach du lieu can delete co ton tai id <= 0." + LogUtil.TraceData(LogUtil.GetMemberName(() => listIdNotFound), listIdNotFound), LogType.Warn);
                    }
                    else
                    {
                        using (var appContext = new AppContext())
                        {
                            // The rows handed to the bridge come from this query, not from the
                            // caller's objects.
                            var listRaw = appContext.SAR_PRINT_TYPE_CFG.Where(o => listId.Contains(o.ID)).ToList();
                            // The counts must match; for example, input IDs 5, 5 and 7 load two
                            // rows against three items, so duplicates or IDs absent from the table
                            // cancel the delete.
                            if (listRaw != null && listRaw.Count == listData.Count)
                                result = this.bridgeDAO.DeleteListRaw(listRaw);
                            else
                            {
                                Logging("Danh sach du lieu truy van duoc de delete null hoac so luong khong bang danh sach dau vao (listRaw.Count <> listData.Count)." + LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData) + LogUtil.TraceData(LogUtil.GetMemberName(() => listRaw), listRaw), LogType.Warn);
                            }
                        }
                    }
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Entity validation details are logged together with the input, and the method
                // then returns false.
                Logging(LogUtil.TraceDbException(ex), LogType.Error);
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                LogSystem.Error(ex);
                result = false;
            }
            catch (Exception ex)
            {
                Logging(LogUtil.TraceData(LogUtil.GetMemberName(() => listData), listData), LogType.Error);
                // Any other exception is also turned into false.
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
