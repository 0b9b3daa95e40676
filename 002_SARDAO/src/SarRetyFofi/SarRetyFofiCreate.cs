/*
 * Inserts SAR_RETY_FOFI rows through a BridgeDAO and refuses null input.
 */
using System.Collections.Generic;
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarRetyFofi
{
	// SAR_RETY_FOFI
	class SarRetyFofiCreate : EntityBase
	{
		private BridgeDAO<SAR.EFMODEL.DataModels.SAR_RETY_FOFI> bridgeDAO;

		public SarRetyFofiCreate()
		{
			bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_RETY_FOFI>();
		}

		public bool Create(SAR.EFMODEL.DataModels.SAR_RETY_FOFI data)
		{
			// No ID check is made before the data is handed to bridgeDAO.
			return IsNotNull(data) && bridgeDAO.Create(data);
		}

		public bool CreateList(List<SAR.EFMODEL.DataModels.SAR_RETY_FOFI> listData)
		{
			// An empty list is not rejected here and goes on to bridgeDAO.CreateList.
			return IsNotNull(listData) && bridgeDAO.CreateList(listData); 
		}
	}
}
