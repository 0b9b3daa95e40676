/*
 * Public entry point for SAR_PRINT_TYPE_CFG rows and their V_SAR_PRINT_TYPE_CFG view, where
 * update, delete, truncate and read calls each go to a dedicated worker resolved through
 * Worker.Get. Every method catches the worker's exception, logs it and returns a neutral value
 * instead: false for writes, null for single-row lookups and an empty list for list queries. Only
 * the list queries also set param.HasException, which is how a caller tells a failed query from
 * one that matched nothing.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarPrintTypeCfg
{
    public class SarPrintTypeCfgDAO : EntityBase
    {
        /// <summary>
        /// Workers are looked up through Worker.Get on each property access, and the cast expects
        /// Worker.Get to return the requested type.
        /// </summary>
        private SarPrintTypeCfgUpdate UpdateWorker { get { return (SarPrintTypeCfgUpdate)Worker.Get<SarPrintTypeCfgUpdate>(); } }
        private SarPrintTypeCfgDelete DeleteWorker { get { return (SarPrintTypeCfgDelete)Worker.Get<SarPrintTypeCfgDelete>(); } }
        private SarPrintTypeCfgTruncate TruncateWorker { get { return (SarPrintTypeCfgTruncate)Worker.Get<SarPrintTypeCfgTruncate>(); } }
        private SarPrintTypeCfgGet GetWorker { get { return (SarPrintTypeCfgGet)Worker.Get<SarPrintTypeCfgGet>(); } }

        public bool Update(SAR_PRINT_TYPE_CFG data)
        {
            bool result = false;
            try
            {
                // false means either that the worker reported failure or that it threw, and the
                // caller cannot tell these apart.
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.UpdateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Delete and Truncate go to separate workers, and what each does to the row is decided
        /// there.
        /// </summary>
        public bool Delete(SAR_PRINT_TYPE_CFG data)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool DeleteList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            bool result = false;
            try
            {
                result = DeleteWorker.DeleteList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Truncate(SAR_PRINT_TYPE_CFG data)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.Truncate(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool TruncateList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            bool result = false;
            try
            {
                result = TruncateWorker.TruncateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public List<SAR_PRINT_TYPE_CFG> Get(SarPrintTypeCfgSO search, CommonParam param)
        {
            // Starts as an empty list, so a throwing worker still leaves the caller a non-null,
            // empty result.
            List<SAR_PRINT_TYPE_CFG> result = new List<SAR_PRINT_TYPE_CFG>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Set before logging, so the caller learns of the failure even though the returned
                // list is simply empty.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_PRINT_TYPE_CFG GetById(long id, SarPrintTypeCfgSO search)
        {
            // Here null covers both a missing row and a logged exception.
            SAR_PRINT_TYPE_CFG result = null;
            try
            {
                result = GetWorker.GetById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public List<V_SAR_PRINT_TYPE_CFG> GetView(SarPrintTypeCfgSO search, CommonParam param)
        {
            List<V_SAR_PRINT_TYPE_CFG> result = new List<V_SAR_PRINT_TYPE_CFG>();
            try
            {
                // Reads the view rows with the same search object and paging param as Get.
                result = GetWorker.GetView(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public V_SAR_PRINT_TYPE_CFG GetViewById(long id, SarPrintTypeCfgSO search)
        {
            V_SAR_PRINT_TYPE_CFG result = null;
            try
            {
                // Same fallback as GetById: any exception becomes a logged null.
                result = GetWorker.GetViewById(id, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
