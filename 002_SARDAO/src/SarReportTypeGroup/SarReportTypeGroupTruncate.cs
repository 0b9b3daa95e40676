/*
 * Deletes report-type-group rows through a BridgeDAO. Single deletes go by id after the null and
 * id checks. A list is handed whole to TruncateListRaw only when IsNotNullOrEmpty accepts it.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupTruncate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_TYPE_GROUP> bridgeDAO;

        public SarReportTypeGroupTruncate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_TYPE_GROUP>();
        }

        public bool Truncate(SAR_REPORT_TYPE_GROUP data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<SAR_REPORT_TYPE_GROUP> listData)
        {
            // Because && short-circuits, a list rejected by IsNotNullOrEmpty returns false without
            // calling the bridge.
            return IsNotNullOrEmpty(listData) && bridgeDAO.TruncateListRaw(listData);
        }
    }
}
