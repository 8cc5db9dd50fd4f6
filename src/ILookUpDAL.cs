using System.Data;
using Bralerio.Shared.VMGold;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.DataAccess.IDAL.VMGold
{
    /// <summary>
    /// The data-access contract that the business layer calls for pick-list data.
    /// </summary>
    public interface ILookUpDAL
    {
        DataSet LookUpPageData(LookUpType lookUpType, DBParameters parameters);

        DataTable LookUpData(LookUpType lookUpType);

        DataTable LookUpData(LookUpType lookUpType, DBParameters parameters);
    }
}
