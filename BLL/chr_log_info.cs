using Common;
using System.Data;
using System.Collections.Generic;
namespace BLL
{
	/// <summary>
	/// chr_log_info
	/// </summary>
	public class chr_log_info
	{
		/// <summary>
		/// Every instance creates its own data-access object; nothing is shared between instances.
		/// </summary>
		private readonly DAL.chr_log_info dal=new DAL.chr_log_info();
		public chr_log_info()
		{}

		
		#region  BasicMethod

        /// <summary>
        /// 获得最大编号
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
        return dal.GetMaxId();
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int propid,string id_loginid)
		{
			return dal.Exists(propid,id_loginid);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.chr_log_info model)
		{
			return dal.Add(model);
		}

        /// <summary>
        /// 更新指定字段
        /// </summary>
        public void UpdateField(int id, string strValue)
        {
        dal.UpdateField(id, strValue);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.chr_log_info model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id_idx)
		{
			
			return dal.Delete(id_idx);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int propid, string id_loginid)
        {
        	
			// Deletes by the propid and login id pair rather than by the record key.
			return dal.Delete(propid,id_loginid);
        }

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string id_idxlist )
		{
		
            return dal.DeleteList(id_idxlist);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.chr_log_info GetModel(int id_idx)
		{
			
			return dal.GetModel(id_idx);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.chr_log_info GetModelByCache(int id_idx)
		{
			
			// Each record id gets its own cache entry, so two ids never share a cached model.
			string CacheKey = "chr_log_infoModel-" + id_idx;
			object objModel = CacheHelper.Get(CacheKey);
			if (objModel == null)
			{
				// A failure while loading is passed on to the caller; a failure while caching a
				// loaded model is swallowed and the model is still returned.
				try
				{
					objModel = dal.GetModel(id_idx);
					// Only found records are cached; an id with no record goes to the data layer
					// on every call.
					if (objModel != null)
					{
						// The ModelCache setting is read on each miss and passed as the entry's
						// lifetime value.
						int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
						CacheHelper.Insert(CacheKey, objModel, ModelCache);
					}
				}
				catch{ if (objModel == null) throw; }
			}
			// An id with no record returns null, so callers must check before use.
			return (Model.chr_log_info)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int pageSize,int pageIndex,string strWhere,string filedOrder, out int recordCount)
		{
			return dal.GetList(pageSize,pageIndex,strWhere,filedOrder,out recordCount);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.chr_log_info> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned set is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.chr_log_info> DataTableToList(DataTable dt)
		{
			// An empty table yields an empty list, never null.
			List<Model.chr_log_info> modelList = new List<Model.chr_log_info>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Model.chr_log_info model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Rows for which DataRowToModel returns null are skipped, so the list can be
					// shorter than the table.
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

        /// <summary>
        /// 返回总记录数量
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
			return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 根据sql语句，分页筛选结果集
        /// </summary>
        /// <param name="orderby">排序规则</param>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="endIndex">终止记录数</param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex are handed on unchanged; this layer does no range checking.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

		#endregion  BasicMethod
		#region  ExtensionMethod
        /// <summary>
        /// 根据角色名查账号ID
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public int AccountID(string username)
        {
            return dal.AccountID(username);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="propid"></param>
        /// <returns></returns>
        public bool Exists(int propid)
        {
            // This overload checks by propid alone, unlike the overload that also takes
            // id_loginid.
            return dal.Exists(propid);
        }
	}
		#endregion  ExtensionMethod
}
