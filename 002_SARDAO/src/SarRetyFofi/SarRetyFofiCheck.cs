/*
 * Asks a BridgeDAO over SAR_RETY_FOFI whether the row with the given ID is unlocked.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarRetyFofi
{
	// SAR_RETY_FOFI
	class SarRetyFofiCheck : EntityBase
	{
		private BridgeDAO<SAR.EFMODEL.DataModels.SAR_RETY_FOFI> bridgeDAO;

		public SarRetyFofiCheck()
		{
			bridgeDAO = new BridgeDAO<SAR.EFMODEL.DataModels.SAR_RETY_FOFI>();
		}

		public bool IsUnLock(long id)
        {
            // The id is passed through without any check.
            return bridgeDAO.IsUnLock(id);
        }
	}
}
