/*
 * Saves changes to existing SAR_REPORT rows through a BridgeDAO after checking the input.
 */
using System.Collections.Generic;
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarReport
{
	// SAR_REPORT
	class SarReportUpdate : EntityBase
	{
		private BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT> bridgeDAO;

		public SarReportUpdate()
		{
			bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT>();
		}

		public bool Update(SAR.EFMODEL.DataModels.SAR_REPORT data)
		{
			return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);			
		}

		public bool UpdateList(List<SAR.EFMODEL.DataModels.SAR_REPORT> listData)
		{
			// Unlike Update, this checks only that the list is non-null; an empty list and the row
			// IDs go to bridgeDAO unchecked.
			return IsNotNull(listData) && bridgeDAO.UpdateList(listData); 			
		}
	}
}
