/*
 * Inserts report-status rows through a shared BridgeDAO, checking only that the entity or list is
 * not null; bridge failures are neither caught nor logged here.
 */
using Inventec.Core;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using System.Collections.Generic;
using Inventec.Common.Logging;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttCreate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_STT> bridgeDAO;
        public SarReportSttCreate()
        {
            bridgeDAO = new BridgeDAO<SAR_REPORT_STT>();
        }

        public bool Create(SAR_REPORT_STT data)
        {
            return IsNotNull(data) && bridgeDAO.Create(data);
        }

        public bool CreateList(List<SAR_REPORT_STT> listData)
        {
            return IsNotNull(listData) && bridgeDAO.CreateList(listData);
        }
    }
}
