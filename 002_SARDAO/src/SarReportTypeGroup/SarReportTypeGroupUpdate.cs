/*
 * Writes changes to report-type-group rows through a BridgeDAO, either one record after the null
 * and id checks or a whole list.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupUpdate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_TYPE_GROUP> bridgeDAO;

        public SarReportTypeGroupUpdate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_TYPE_GROUP>();
        }

        public bool Update(SAR_REPORT_TYPE_GROUP data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);
        }

        public bool UpdateList(List<SAR_REPORT_TYPE_GROUP> listData)
        {
            // Only IsNotNull is checked here, so an empty list is still passed to UpdateList,
            // unlike TruncateList in the sibling truncate class.
            return IsNotNull(listData) && bridgeDAO.UpdateList(listData);
        }
    }
}
