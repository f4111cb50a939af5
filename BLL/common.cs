/*
 * Forwards paged list queries unchanged to a DAL.common instance.
 */
using System.Data;
namespace BLL
{
	/// <summary>
	/// 一般数据访问类
	/// </summary>
	public class common
	{
		private readonly DAL.common dal=new DAL.common();
		#region PageList方法
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet PageList(string tblName, string Fields, string strWhere, string MasterFileds, string OrderfldName, int OrderType, int PageSize, int PageIndex, out int RecordCount, out int TotalPage)
		{
			// Record and page totals come back through out parameters set by the DAL call; nothing
			// here checks them.
			return dal.PageList(tblName,Fields,strWhere,MasterFileds,OrderfldName,OrderType,PageSize,PageIndex,out RecordCount,out TotalPage);
		}
		#endregion
	}
}
