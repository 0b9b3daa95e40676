/*
 * Public entry point for SAR_PRINT reads only. It forwards paged queries to SarPrintGet through
 * Worker.Get; on an exception it logs the error, sets param.HasException and returns an empty
 * list.
 */
using Inventec.Common.Logging;
using Inventec.Common.Repository;
using Inventec.Core;
using SAR.DAO.StagingObject;
using SAR.EFMODEL.DataModels;
using System;
using System.Collections.Generic;

namespace SAR.DAO.SarPrint
{
    public class SarPrintDAO : EntityBase
    {
        private SarPrintGet GetWorker { get { return (SarPrintGet)Worker.Get<SarPrintGet>(); } }

        public List<SAR_PRINT> Get(SarPrintSO search, CommonParam param)
        {
            List<SAR_PRINT> result = new List<SAR_PRINT>();
            try
            {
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
    }
}
