/*
 * Forwards truncate requests for SAR_REPORT_STT to BridgeDAO, either for one record by ID or for a
 * whole list. The guards return false before any bridge call when data is null, the ID is not
 * positive, or the list is null or empty.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarReportStt
{
    class SarReportSttTruncate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_STT> bridgeDAO;

        public SarReportSttTruncate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_STT>();
        }

        public bool Truncate(SAR_REPORT_STT data)
        {
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<SAR_REPORT_STT> listData)
        {
            // Unlike the single-record path, item IDs are not checked here; the list goes straight
            // to the bridge.
            return IsNotNullOrEmpty(listData)
                && bridgeDAO.TruncateListRaw(listData);
        }
    }
}
