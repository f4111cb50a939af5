/*
 * Runs the stored procedure Web_SendItem through DbHelperSQL with five integer parameters from
 * BuyItem's arguments, and maps its integer return value to a Chinese status message.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DAL
{
	//procedure_common
	public class procedure_common
    {
		public readonly string connectionString = PubConstant.ConnectionString;

		public procedure_common()
		{}
        #region  BasicMethod	

        public string BuyItem(int useridx, int chaidx, int itemid, int isbb, int dur)
        {
            int rowsAffected;
            // Parameters are positional: the assignments below index this array, so adding or
            // reordering entries must keep both in step.
            SqlParameter[] spars = new SqlParameter[]{				
					   new SqlParameter("@useridx", SqlDbType.Int,8),
					   new SqlParameter("@chaidx", SqlDbType.Int,8),
                       new SqlParameter("@itemid", SqlDbType.Int,8),
                       new SqlParameter("@isbb",SqlDbType.Int,8),
                       new SqlParameter("@dur",SqlDbType.Int,8)
                       };
            spars[0].Value = useridx;
            spars[1].Value = chaidx;
            spars[2].Value = itemid;
            spars[3].Value = isbb;
            spars[4].Value = dur;
             
            int returnValue = DBUtility.DbHelperSQL.RunProcedure(connectionString, "[MELLETIAMember].[dbo].Web_SendItem", spars, out rowsAffected);
            // Only 0, 1 and 2 get specific messages (sent, character missing, item missing); any
            // other value yields the generic failure text.
            switch (returnValue)
            {
                case 0:
                    return "发送成功！";
                case 1:
                    return "角色不存在！";
                case 2:
                    return "道具不存在！";
                default:
                    return "发送失败！";
            }           
        }
        #endregion  BasicMethod
    }
}
