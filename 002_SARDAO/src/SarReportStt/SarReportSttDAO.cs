/*
 * Public entry point for SAR_REPORT_STT rows, covering create, update, delete and truncate calls
 * plus reads and two checks, each forwarded to a worker fetched through Worker.Get. The write and
 * read methods catch and log any exception and return false, null, an empty list or an empty
 * dictionary instead. IsUnLock and ExistsCode log and rethrow, so a failed check surfaces as an
 * exception and not as a bool. Get alone also flags param.HasException on failure.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarReportStt
{
    public class SarReportSttDAO : EntityBase
    {
        /// <summary>
        /// Six workers, one per kind of operation, and each property resolves its worker through
        /// Worker.Get on every access.
        /// </summary>
        private SarReportSttCreate CreateWorker { get { return (SarReportSttCreate)Worker.Get<SarReportSttCreate>(); } }
        private SarReportSttUpdate UpdateWorker { get { return (SarReportSttUpdate)Worker.Get<SarReportSttUpdate>(); } }
        private SarReportSttDelete DeleteWorker { get { return (SarReportSttDelete)Worker.Get<SarReportSttDelete>(); } }
        private SarReportSttTruncate TruncateWorker { get { return (SarReportSttTruncate)Worker.Get<SarReportSttTruncate>(); } }
        private SarReportSttGet GetWorker { get { return (SarReportSttGet)Worker.Get<SarReportSttGet>(); } }
        private SarReportSttCheck CheckWorker { get { return (SarReportSttCheck)Worker.Get<SarReportSttCheck>(); } }

        public bool Create(SAR_REPORT_STT data)
        {
            bool result = false;
            try
            {
                // false covers both a create the worker rejected and a logged exception.
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool CreateList(List<SAR_REPORT_STT> listData)
        {
            bool result = false;
            try
            {
                // The whole list goes to the worker in one call and gets one bool back.
                result = CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool Update(SAR_REPORT_STT data)
        {
            bool result = false;
            try
            {
                // false covers both a rejected update and a logged exception.
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool UpdateList(List<SAR_REPORT_STT> listData)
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

        public bool Delete(SAR_REPORT_STT data)
        {
            bool result = false;
            try
            {
                // Delete and Truncate use separate workers, and what each does to the row is
                // decided there.
                result = DeleteWorker.Delete(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool DeleteList(List<SAR_REPORT_STT> listData)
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

        public bool Truncate(SAR_REPORT_STT data)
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

        public bool TruncateList(List<SAR_REPORT_STT> listData)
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

        public List<SAR_REPORT_STT> Get(SarReportSttSO search, CommonParam param)
        {
            List<SAR_REPORT_STT> result = new List<SAR_REPORT_STT>();
            try
            {
                // When the worker throws, result keeps its initial empty list and the catch below
                // flags param.
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public SAR_REPORT_STT GetById(long id, SarReportSttSO search)
        {
            SAR_REPORT_STT result = null;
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

        public SAR_REPORT_STT GetByCode(string code, SarReportSttSO search)
        {
            SAR_REPORT_STT result = null;
            try
            {
                // Lookup by code, where null means either no match or a logged exception.
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public Dictionary<string, SAR_REPORT_STT> GetDicByCode(SarReportSttSO search, CommonParam param)
        {
            Dictionary<string, SAR_REPORT_STT> result = new Dictionary<string, SAR_REPORT_STT>();
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                // Unlike Get, this catch leaves param unflagged, so an empty dictionary does not
                // reveal a failure.
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Rethrown after logging, so a failed lock check cannot be read as a true or false
                // answer.
                throw;
            }
        }

        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Rethrown as in IsUnLock, so a failed lookup never comes back as false.
                throw;
            }
        }
    }
}
