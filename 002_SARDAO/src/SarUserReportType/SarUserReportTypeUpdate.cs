/*
 * Saves changes to SAR_USER_REPORT_TYPE rows through a BridgeDAO, singly or as a list. Base-class
 * guards run before any DAO call.
 */
using SAR.DAO.Base;
using System.Collections.Generic;

namespace SAR.DAO.SarUserReportType
{
    class SarUserReportTypeUpdate : Inventec.Core.EntityBase
    {
        BridgeDAO<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE> bridgeDAO;

        public SarUserReportTypeUpdate()
        {
            bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE>();
        }

        public bool Update(SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Update(data);
        }

        public bool UpdateList(List<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE> listData)
        {
            // The list gets only the IsNotNull guard, not the IsNotNullOrEmpty used by
            // TruncateList, and its items get no ID check before UpdateList.
            return IsNotNull(listData) && this.bridgeDAO.UpdateList(listData);
        }
    }
}
