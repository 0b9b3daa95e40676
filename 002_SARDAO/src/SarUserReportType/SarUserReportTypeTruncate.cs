/*
 * Deletes SAR_USER_REPORT_TYPE rows through a BridgeDAO, either one row by its ID or a whole list.
 * If the base-class checks on the input fail, it returns false without calling the DAO.
 */
using SAR.DAO.Base;
using System.Collections.Generic;

namespace SAR.DAO.SarUserReportType
{
    class SarUserReportTypeTruncate : Inventec.Core.EntityBase
    {
        BridgeDAO<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE> bridgeDAO;

        public SarUserReportTypeTruncate()
        {
            bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE>();
        }

        public bool Truncate(SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE data)
        {
            // The && chain short-circuits, so bridgeDAO.Truncate runs only when both checks pass,
            // and the DAO's own result is then returned unchanged.
            return IsNotNull(data) && IsGreaterThanZero(data.ID)
                && this.bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE> listData)
        {
            return IsNotNullOrEmpty(listData) && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
