/*
 * Inserts SAR_FORM_TYPE rows through a BridgeDAO created per instance; a null record or list
 * returns false before the bridge is called.
 */
using System.Collections.Generic;
using Inventec.Core;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using SAR.DAO.Base;

namespace SAR.DAO.SarFormType
{
    class SarFormTypeCreate : EntityBase
    {
		private BridgeDAO<SAR_FORM_TYPE> bridgeDAO;
		
        public SarFormTypeCreate(){
			this.bridgeDAO = new BridgeDAO<SAR_FORM_TYPE>();
		}

        public bool Create(SAR_FORM_TYPE data)
        {
            return IsNotNull(data) && this.bridgeDAO.Create(data);
        }
		public bool CreateList(List<SAR_FORM_TYPE> listData)
        {
			// An empty list passes the null check and goes on to the bridge.
			return IsNotNull(listData) && this.bridgeDAO.CreateList(listData);
        }
    }
}
