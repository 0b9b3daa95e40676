/*
 * Public entry point for report type group data: each method forwards to a worker class to create,
 * update, delete, truncate, read or check, and turns failures into a result instead of an
 * exception. Writes and single-row reads log the error and return false or null, while list and
 * dictionary reads return an empty collection. IsUnLock and ExistsCode differ: they log and
 * rethrow, so callers must handle errors from those two.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using System;
using System.Collections.Generic;
namespace SAR.DAO.SarReportTypeGroup
{
    public class SarReportTypeGroupDAO : EntityBase
    {
        /// <summary>
        /// Each property calls Worker.Get on every access; the worker it returns is not kept in a
        /// field here.
        /// </summary>
        private SarReportTypeGroupCreate CreateWorker { get { return (SarReportTypeGroupCreate)Worker.Get<SarReportTypeGroupCreate>(); } }
        private SarReportTypeGroupUpdate UpdateWorker { get { return (SarReportTypeGroupUpdate)Worker.Get<SarReportTypeGroupUpdate>(); } }
        private SarReportTypeGroupDelete DeleteWorker { get { return (SarReportTypeGroupDelete)Worker.Get<SarReportTypeGroupDelete>(); } }
        private SarReportTypeGroupTruncate TruncateWorker { get { return (SarReportTypeGroupTruncate)Worker.Get<SarReportTypeGroupTruncate>(); } }
        private SarReportTypeGroupGet GetWorker { get { return (SarReportTypeGroupGet)Worker.Get<SarReportTypeGroupGet>(); } }
        private SarReportTypeGroupCheck CheckWorker { get { return (SarReportTypeGroupCheck)Worker.Get<SarReportTypeGroupCheck>(); } }

        /// <summary>
        /// Returns false both when the worker rejects the data and when it throws, so callers
        /// cannot tell the two apart from the result.
        /// </summary>
        public bool Create(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
        {
            bool result = false;
            try
            {
                result = CreateWorker.Create(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        public bool CreateList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
        {
            bool result = false;
            try
            {
                result = CreateWorker.CreateList(listData);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
		
        /// <summary>
        /// Forwards to the update worker, and an exception becomes false, as in Create.
        /// </summary>
        public bool Update(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
        {
            bool result = false;
            try
            {
                result = UpdateWorker.Update(data);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

		public bool UpdateList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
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
        public bool Delete(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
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
        
        public bool DeleteList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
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

        /// <summary>
        /// Goes to its own worker, separate from Delete; as with the other writes, an exception
        /// becomes false.
        /// </summary>
        public bool Truncate(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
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

        public bool TruncateList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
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

        /// <summary>
        /// The worker logs a failed query and returns an empty list; a failure that reaches this
        /// facade also comes back as an empty list, with param.HasException set.
        /// </summary>
        public List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> Get(SarReportTypeGroupSO search, CommonParam param)
        {
            // Created up front so that if the worker throws, result still refers to this list and
            // Clear leaves the caller an empty list that is not null.
            List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> result = new List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
            try
            {
                result = GetWorker.Get(search, param);
            }
            catch (Exception ex)
            {
                // Only Get sets the exception flag on param; GetDicByCode below also takes a param
                // but leaves HasException untouched on failure.
                param.HasException = true;
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// A null result may come from the worker or from a logged exception, and the two are not
        /// distinguished.
        /// </summary>
        public EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP GetById(long id, SarReportTypeGroupSO search)
        {
            EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP result = null;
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

		/// <summary>
		/// Unlike the write and read methods, this rethrows after logging, so a failed lock check
		/// reaches the caller instead of reading as locked or unlocked.
		/// </summary>
		public bool IsUnLock(long id)
        {
            try
            {
                return CheckWorker.IsUnLock(id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same null-on-failure rule as GetById.
        /// </summary>
        public EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP GetByCode(string code, SarReportTypeGroupSO search)
        {
            EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP result = null;
            try
            {
                result = GetWorker.GetByCode(code, search);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
        
        public Dictionary<string, EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> GetDicByCode(SarReportTypeGroupSO search, CommonParam param)
        {
            // As in Get, this initial dictionary is what the caller gets, emptied, if the worker
            // throws.
            Dictionary<string, EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> result = new Dictionary<string, EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
            try
            {
                result = GetWorker.GetDicByCode(search, param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.Clear();
            }
            return result;
        }
        /// <summary>
        /// Also rethrows, so a failed duplicate-code check surfaces as an exception and not as
        /// false, which would read as the code being free.
        /// </summary>
        public bool ExistsCode(string code, long? id)
        {
            try
            {
                return CheckWorker.ExistsCode(code, id);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                throw;
            }
        }
    }
}
