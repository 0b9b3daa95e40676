/*
 * Updates print type config rows through the shared bridge after basic input checks.
 */
using System.Collections.Generic;
using SAR.DAO.SarPrintTypeCfg;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using SAR.DAO.Base;

namespace SAR.DAO.SarPrintTypeCfg
{
    class SarPrintTypeCfgUpdate : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR_PRINT_TYPE_CFG> bridgeDAO;

        public SarPrintTypeCfgUpdate()
        {
            bridgeDAO = new BridgeDAO<SAR_PRINT_TYPE_CFG>();
        }

        public bool Update(SAR_PRINT_TYPE_CFG data)
        {
            // A null entity or an ID of zero or less returns false without calling the bridge.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Update(data);
        }

        public bool UpdateList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            // Only null is rejected here; item IDs are not checked, and an empty list still
            // reaches the bridge.
            return IsNotNull(listData)
                && bridgeDAO.UpdateList(listData);
        }
    }


}
