/*
 * Forwards item purchase requests unchanged to DAL.procedure_common and returns its string result.
 */
namespace BLL
{
	/// <summary>
	/// 一般数据访问类
	/// </summary>
    public class procedure_common
	{
        private readonly DAL.procedure_common dal = new DAL.procedure_common();

        #region BuyItem

        public string BuyItem(int useridx,int chaidx,int itemid,int isbb,int dur)
        {
            // No argument checking happens here.
            return dal.BuyItem(useridx, chaidx, itemid, isbb, dur);
        }
        #endregion
	}
}
