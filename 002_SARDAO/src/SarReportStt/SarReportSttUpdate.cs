/*
 * Forwards SAR_REPORT_STT updates to BridgeDAO for one record or a list, returning false without
 * calling the bridge when the input fails its guard.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttUpdate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_STT> bridgeDAO;

        public SarReportSttUpdate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_STT>();
        }

        public bool Update(SAR_REPORT_STT data)
        {
            // The single record must be non-null and have a positive ID.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Update(data);
        }

        public bool UpdateList(List<SAR_REPORT_STT> listData)
        {
            // Only null is rejected, so an empty list still reaches UpdateList.
            return IsNotNull(listData)
                && bridgeDAO.UpdateList(listData);
        }
    }
}
