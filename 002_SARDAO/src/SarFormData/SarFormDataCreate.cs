/*
 * Inserts SAR_FORM_DATA rows through a BridgeDAO<SAR_FORM_DATA>, either one row or a list. Each
 * method returns false without calling the bridge when its argument fails IsNotNull.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarFormData
{
    class SarFormDataCreate : EntityBase
    {
        private BridgeDAO<SAR_FORM_DATA> bridgeDAO;

        public SarFormDataCreate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_FORM_DATA>();
        }

        public bool Create(SAR_FORM_DATA data)
        {
            return IsNotNull(data) && bridgeDAO.Create(data);
        }

        public bool CreateList(List<SAR_FORM_DATA> listData)
        {
            return IsNotNull(listData) && bridgeDAO.CreateList(listData);
        }
    }
}
