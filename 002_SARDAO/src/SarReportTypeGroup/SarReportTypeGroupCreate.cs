/*
 * Inserts one report type group or a list through the bridge DAO. Because the && short-circuits, a
 * null argument returns false without reaching the bridge.
 */
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;
using Inventec.Common.Logging;
using System.Collections.Generic;

namespace SAR.DAO.SarReportTypeGroup
{
    class SarReportTypeGroupCreate : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> bridgeDAO;

        public SarReportTypeGroupCreate()
        {
            this.bridgeDAO = new BridgeDAO<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP>();
        }

        public bool Create(EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP data)
        {
            return this.IsNotNull(data) && this.bridgeDAO.Create(data);
        }
        
        public bool CreateList(List<EFMODEL.DataModels.SAR_REPORT_TYPE_GROUP> listData)
        {
            return this.IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
        }
    }
}
