/*
 * Truncates print type config rows through the shared bridge, either one row by ID or a list of
 * entities.
 */
using System.Collections.Generic;
using SAR.DAO.Base;
using SAR.DAO.SarPrintTypeCfg;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;



namespace SAR.DAO.SarPrintTypeCfg
{
    class SarPrintTypeCfgTruncate : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR_PRINT_TYPE_CFG> bridgeDAO;

        public SarPrintTypeCfgTruncate()
        {
            bridgeDAO = new BridgeDAO<SAR_PRINT_TYPE_CFG>();
        }

        public bool Truncate(SAR_PRINT_TYPE_CFG data)
        {
            // A null entity or an ID of zero or less returns false before the bridge is called.
            return IsNotNull(data)
                && IsGreaterThanZero(data.ID)
                && bridgeDAO.Truncate(data.ID);
        }

        public bool TruncateList(List<SAR_PRINT_TYPE_CFG> listData)
        {
            // The caller's entities go straight to the bridge, without the ID check or reload that
            // DeleteList does.
            return IsNotNullOrEmpty(listData)
                && bridgeDAO.TruncateListRaw(listData);
        }
    }


}
