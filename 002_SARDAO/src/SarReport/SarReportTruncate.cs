/*
 * Deletes SAR_REPORT rows by passing them to a BridgeDAO after basic checks on the input.
 */
using System.Collections.Generic;
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarReport
{
	// SAR_REPORT
	class SarReportTruncate : EntityBase
	{
		private BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT> bridgeDAO;

		public SarReportTruncate()
		{
			bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_REPORT>();
		}

		public bool Truncate(SAR.EFMODEL.DataModels.SAR_REPORT data)
		{
			// Returns false for null data or for an ID that IsGreaterThanZero rejects, and
			// bridgeDAO is not called in that case.
			return this.IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);			
		}

		public bool TruncateList(List<SAR.EFMODEL.DataModels.SAR_REPORT> listData)
		{
			return IsNotNullOrEmpty(listData) && bridgeDAO.TruncateListRaw(listData); 			
		}
	}
}
