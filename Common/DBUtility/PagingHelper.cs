namespace DBUtility
{
    /// <summary>
    /// 由查询语句生成计数与分页的 T-SQL
    /// </summary>
    public class PagingHelper
    {
        /// <summary>
        /// 统计查询结果的行数
        /// </summary>
        public static string CreateCountingSql(string sql)
        {
            return "select count(1) from (" + sql + ") as t";
        }

        /// <summary>
        /// 按 orderField 排序后取第 pageIndex 页 (从 1 开始), 每页 pageSize 行
        /// </summary>
        public static string CreatePagingSql(int recordCount, int pageSize, int pageIndex, string sql, string orderField)
        {
            int start = pageSize * (pageIndex - 1) + 1;
            int end = pageSize * pageIndex;
            return "select * from (select row_number() over (order by " + orderField + ") as RowNumber, t.* from (" + sql + ") as t) as tt"
                + " where tt.RowNumber between " + start + " and " + end + " order by tt.RowNumber";
        }
    }
}
