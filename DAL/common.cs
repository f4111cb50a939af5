/*
 * Wraps the GeneralPage stored procedure so that a paged read of any table or join takes a single
 * call. PageList binds its arguments to ten SqlParameters, filling in defaults for the field list,
 * condition, order and page size. It runs the procedure through DbHelperSQL.RunProcedure and then
 * reads the total record and page counts back from the two output parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Common;
namespace DAL
{
    /// <summary>
    /// 数据访问类:后台页面公共类
    /// </summary>
    public class common
    {
        /// <summary>
        /// Taken from PubConstant.ConnectionString and used for the stored procedure call.
        /// </summary>
        public readonly string connectionString = PubConstant.ConnectionString;
        public common()
        { }
        #region SQL语句分页方法
        /// <summary> 
        /// 对SqlHelper中的DataSet操作进行了封装,
        /// 多表联合分页存储过程 以通用.
        /// </summary> 
        /// <param name="tblName">表名</param> 
        /// <param name="Fields">显示列(全部-*)</param> 
        /// <param name="strWhere">sql条件</param> 
        /// <param name="MasterFileds">主表的主键ID用于记数</param> 
        /// <param name="OrderfldName">排序ID</param> 
        /// <param name="OrderType">是否排序,非0就排序</param> 
        /// <param name="PageSize">每页数量</param> 
        /// <param name="PageIndex">当前页数</param> 
        /// <param name="RecordCount">返回记录总数</param> 
        /// <param name="TotalPage">返回页数总数</param> 
        /// <returns></returns> 
        public DataSet PageList(string tblName, string Fields, string strWhere, string MasterFileds, string OrderfldName, int OrderType, int PageSize, int PageIndex, out int RecordCount, out int TotalPage)
        {
            DataSet ds = null;
            SqlParameter[] parameters = { 
                            new SqlParameter("@strTbName", SqlDbType.NVarChar,255),
                            new SqlParameter("@strFields", SqlDbType.NVarChar,1000),
                            new SqlParameter("@strWhere", SqlDbType.VarChar,1000),
                            new SqlParameter("@masterFields", SqlDbType.NVarChar,255),
                            new SqlParameter("@strOrder", SqlDbType.NVarChar,255),
                            new SqlParameter("@OrderType", SqlDbType.Int),
                            new SqlParameter("@PageSize", SqlDbType.Int),
                            new SqlParameter("@PageIndex", SqlDbType.Int),
                            new SqlParameter("@RecordCount", SqlDbType.Int),
                            new SqlParameter("@totalPage", SqlDbType.Int) };
            parameters[0].Value = tblName;          //表名称
            // Nulls are replaced before binding: no field list becomes *, and a missing condition
            // or order becomes an empty string. tblName and MasterFileds are passed as given.
            parameters[1].Value = Fields == null ? "*" : Fields;        //显示的字段
            parameters[2].Value = strWhere == null ? "" : strWhere;         //查询的条件
            parameters[3].Value = MasterFileds;     //主表的主键ID
            parameters[4].Value = OrderfldName == null ? "" : OrderfldName;         //排序ID
            parameters[5].Value = OrderType;        //是否排序,非0就排序
            // A page size below 1 becomes 10, so 0 and -5 both give ten rows per page. PageIndex
            // is passed unchanged.
            parameters[6].Value = PageSize < 1 ? 10 : PageSize;         //每页显示数
            parameters[7].Value = PageIndex;        //当前页数
            // Only the two count parameters are outputs. Their values can be read only after
            // RunProcedure has returned.
            parameters[8].Direction = ParameterDirection.Output;        //返回记录总数
            parameters[9].Direction = ParameterDirection.Output;        //返回页数总数

            ds = DbHelperSQL.RunProcedure(connectionString, "GeneralPage", parameters, "PageListTable");
            // Convert.ToInt32 turns the output values into ints; if the procedure leaves either
            // one as DBNull, the conversion throws.
            RecordCount = Convert.ToInt32(parameters[8].Value);
            TotalPage = Convert.ToInt32(parameters[9].Value);


            return ds;
        }
        #endregion
    }
}
