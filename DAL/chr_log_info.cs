/*
 * Reads and writes rows of the chr_log_info table through DbHelperSQL, passing the shared
 * connectionString on every call. Most methods build their SQL text in a StringBuilder. Lookups,
 * inserts, updates and deletes by key bind typed SqlParameter arrays, whose positions line up with
 * the placeholders in the text. The list, count and paging methods append caller-supplied where
 * and order text straight into the statement. GetModel, and any caller holding a DataRow, turn a
 * row into a Model.chr_log_info through DataRowToModel. The class keeps no state besides the
 * connection string, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using Common;
namespace DAL
{
	/// <summary>
	/// 数据访问类:chr_log_info
	/// </summary>
    public class chr_log_info
    {
        /// <summary>
        /// Read from PubConstant.ConnectionString when the object is created, then passed to every
        /// DbHelperSQL call in this class, so every statement goes to the same database.
        /// </summary>
        public readonly string connectionString = PubConstant.ConnectionString;
        public chr_log_info()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The result is whatever DbHelperSQL.GetMaxID derives from the propid column of
            // chr_log_info; id_idx, the column the other key-based methods use, plays no part
            // here.
            return DbHelperSQL.GetMaxID(connectionString, "propid", "chr_log_info");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int propid,string id_loginid)
		{
			StringBuilder strSql=new StringBuilder();
            // count(1) counts the rows that match both propid and id_loginid. The query is handed
            // to DbHelperSQL.Exists, and its answer is returned unchanged.
            strSql.Append("select count(1) from [MHCMember].[dbo].[chr_log_info]");
			strSql.Append(" where propid=@propid and id_loginid=@id_loginid ");
			// Both key parts are bound as parameters: propid as Int and the login id as VarChar of
			// size 32.
			SqlParameter[] parameters = {
					new SqlParameter("@propid", SqlDbType.Int,4),
					new SqlParameter("@id_loginid", SqlDbType.VarChar,32)};
			parameters[0].Value = propid;
			parameters[1].Value = id_loginid;

            return DbHelperSQL.Exists(connectionString, strSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Model.chr_log_info model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [MHCMember].[dbo].[chr_log_info](");
            // The column list, the VALUES placeholders and the parameter array below must keep the
            // same 27 entries in the same order. id_idx is not inserted; it is read back by the
            // trailing select.
            strSql.Append("propid,id_loginid,id_passwd,sta_num,id_regdate,id_eday,game_in_date,game_out_date,total_game_time,type_num,id_real,n_billtype,remain_time,UserLevel,WebGold,WebLevel,WebCommendID,WebCommendGift,WebRegIP,WebSex,WebEmail,WebKey,WebBank,Paodian,sygold,webyuanbao,yuanbaoPoint)");
			strSql.Append(" values (");
			strSql.Append("@propid,@id_loginid,@id_passwd,@sta_num,@id_regdate,@id_eday,@game_in_date,@game_out_date,@total_game_time,@type_num,@id_real,@n_billtype,@remain_time,@UserLevel,@WebGold,@WebLevel,@WebCommendID,@WebCommendGift,@WebRegIP,@WebSex,@WebEmail,@WebKey,@WebBank,@Paodian,@sygold,@webyuanbao,@yuanbaoPoint)");
			// Running select @@IDENTITY in the same batch makes GetSingle return the last identity
			// value generated in that session, and Add hands this back as the new row's id.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@propid", SqlDbType.Int,4),
					new SqlParameter("@id_loginid", SqlDbType.VarChar,32),
					new SqlParameter("@id_passwd", SqlDbType.VarChar,32),
					new SqlParameter("@sta_num", SqlDbType.TinyInt,1),
					new SqlParameter("@id_regdate", SqlDbType.DateTime),
					new SqlParameter("@id_eday", SqlDbType.DateTime),
					new SqlParameter("@game_in_date", SqlDbType.DateTime),
					new SqlParameter("@game_out_date", SqlDbType.DateTime),
					new SqlParameter("@total_game_time", SqlDbType.BigInt,8),
					new SqlParameter("@type_num", SqlDbType.TinyInt,1),
					new SqlParameter("@id_real", SqlDbType.TinyInt,1),
					new SqlParameter("@n_billtype", SqlDbType.Char,10),
					new SqlParameter("@remain_time", SqlDbType.Int,4),
					new SqlParameter("@UserLevel", SqlDbType.TinyInt,1),
					new SqlParameter("@WebGold", SqlDbType.Int,4),
					new SqlParameter("@WebLevel", SqlDbType.Int,4),
					new SqlParameter("@WebCommendID", SqlDbType.VarChar,50),
					new SqlParameter("@WebCommendGift", SqlDbType.Int,4),
					new SqlParameter("@WebRegIP", SqlDbType.VarChar,50),
					new SqlParameter("@WebSex", SqlDbType.VarChar,50),
					new SqlParameter("@WebEmail", SqlDbType.VarChar,50),
					new SqlParameter("@WebKey", SqlDbType.VarChar,50),
					new SqlParameter("@WebBank", SqlDbType.BigInt,8),
					new SqlParameter("@Paodian", SqlDbType.Int,4),
					new SqlParameter("@sygold", SqlDbType.Int,4),
					new SqlParameter("@webyuanbao", SqlDbType.Int,4),
					new SqlParameter("@yuanbaoPoint", SqlDbType.Int,4)};
			// Each index matches the position of its SqlParameter above. A new column has to be
			// added at the same position in the column list, the placeholder list, the array and
			// this block.
			parameters[0].Value = model.propid;
			parameters[1].Value = model.id_loginid;
			parameters[2].Value = model.id_passwd;
			parameters[3].Value = model.sta_num;
			parameters[4].Value = model.id_regdate;
			parameters[5].Value = model.id_eday;
			parameters[6].Value = model.game_in_date;
			parameters[7].Value = model.game_out_date;
			parameters[8].Value = model.total_game_time;
			parameters[9].Value = model.type_num;
			parameters[10].Value = model.id_real;
			parameters[11].Value = model.n_billtype;
			parameters[12].Value = model.remain_time;
			parameters[13].Value = model.UserLevel;
			parameters[14].Value = model.WebGold;
			parameters[15].Value = model.WebLevel;
			parameters[16].Value = model.WebCommendID;
			parameters[17].Value = model.WebCommendGift;
			parameters[18].Value = model.WebRegIP;
			parameters[19].Value = model.WebSex;
			parameters[20].Value = model.WebEmail;
			parameters[21].Value = model.WebKey;
			parameters[22].Value = model.WebBank;
			parameters[23].Value = model.Paodian;
			parameters[24].Value = model.sygold;
			parameters[25].Value = model.webyuanbao;
			parameters[26].Value = model.yuanbaoPoint;

            object obj = DbHelperSQL.GetSingle(connectionString, strSql.ToString(), parameters);
			// When GetSingle yields null, Add returns 0. Otherwise the scalar is converted with
			// Convert.ToInt32, so an identity of 1523 comes back as 1523.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
        /// <summary>
        /// 更新指定字段
        /// </summary>
        public void UpdateField(int id, string strValue)
        {

            StringBuilder strSql = new StringBuilder();
            // strValue is placed verbatim after set, so it must already be complete assignments
            // such as WebGold=WebGold+10. The row is picked by propid rather than id_idx, and
            // every row carrying that propid is changed.
            strSql.Append("update [MHCMember].[dbo].[chr_log_info] set " + strValue);
            strSql.Append(" where propid=" + id);
            // The affected-row count from ExecuteSql is discarded, so the caller gets no sign of
            // whether any row matched.
            DbHelperSQL.ExecuteSql(connectionString, strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.chr_log_info model)
		{
			StringBuilder strSql=new StringBuilder();
            // Every column except id_idx, propid and id_loginid is overwritten with the model's
            // values, so the whole row takes on the model's state, not only the fields a caller
            // changed.
            strSql.Append("update [MHCMember].[dbo].[chr_log_info] set ");
			strSql.Append("id_passwd=@id_passwd,");
			strSql.Append("sta_num=@sta_num,");
			strSql.Append("id_regdate=@id_regdate,");
			strSql.Append("id_eday=@id_eday,");
			strSql.Append("game_in_date=@game_in_date,");
			strSql.Append("game_out_date=@game_out_date,");
			strSql.Append("total_game_time=@total_game_time,");
			strSql.Append("type_num=@type_num,");
			strSql.Append("id_real=@id_real,");
			strSql.Append("n_billtype=@n_billtype,");
			strSql.Append("remain_time=@remain_time,");
			strSql.Append("UserLevel=@UserLevel,");
			strSql.Append("WebGold=@WebGold,");
			strSql.Append("WebLevel=@WebLevel,");
			strSql.Append("WebCommendID=@WebCommendID,");
			strSql.Append("WebCommendGift=@WebCommendGift,");
			strSql.Append("WebRegIP=@WebRegIP,");
			strSql.Append("WebSex=@WebSex,");
			strSql.Append("WebEmail=@WebEmail,");
			strSql.Append("WebKey=@WebKey,");
			strSql.Append("WebBank=@WebBank,");
			strSql.Append("Paodian=@Paodian,");
			strSql.Append("sygold=@sygold,");
			strSql.Append("webyuanbao=@webyuanbao,");
			strSql.Append("yuanbaoPoint=@yuanbaoPoint");
			// The row is chosen by id_idx, so model.id_idx must hold the stored key, for example
			// from a model loaded through GetModel, before calling.
			strSql.Append(" where id_idx=@id_idx");
			SqlParameter[] parameters = {
					new SqlParameter("@id_passwd", SqlDbType.VarChar,32),
					new SqlParameter("@sta_num", SqlDbType.TinyInt,1),
					new SqlParameter("@id_regdate", SqlDbType.DateTime),
					new SqlParameter("@id_eday", SqlDbType.DateTime),
					new SqlParameter("@game_in_date", SqlDbType.DateTime),
					new SqlParameter("@game_out_date", SqlDbType.DateTime),
					new SqlParameter("@total_game_time", SqlDbType.BigInt,8),
					new SqlParameter("@type_num", SqlDbType.TinyInt,1),
					new SqlParameter("@id_real", SqlDbType.TinyInt,1),
					new SqlParameter("@n_billtype", SqlDbType.Char,10),
					new SqlParameter("@remain_time", SqlDbType.Int,4),
					new SqlParameter("@UserLevel", SqlDbType.TinyInt,1),
					new SqlParameter("@WebGold", SqlDbType.Int,4),
					new SqlParameter("@WebLevel", SqlDbType.Int,4),
					new SqlParameter("@WebCommendID", SqlDbType.VarChar,50),
					new SqlParameter("@WebCommendGift", SqlDbType.Int,4),
					new SqlParameter("@WebRegIP", SqlDbType.VarChar,50),
					new SqlParameter("@WebSex", SqlDbType.VarChar,50),
					new SqlParameter("@WebEmail", SqlDbType.VarChar,50),
					new SqlParameter("@WebKey", SqlDbType.VarChar,50),
					new SqlParameter("@WebBank", SqlDbType.BigInt,8),
					new SqlParameter("@Paodian", SqlDbType.Int,4),
					new SqlParameter("@sygold", SqlDbType.Int,4),
					new SqlParameter("@webyuanbao", SqlDbType.Int,4),
					new SqlParameter("@yuanbaoPoint", SqlDbType.Int,4),
					new SqlParameter("@id_idx", SqlDbType.Int,4),
					new SqlParameter("@propid", SqlDbType.Int,4),
					new SqlParameter("@id_loginid", SqlDbType.VarChar,32)};
			// Indexes 0 to 24 follow the order of the set clause, and index 25 supplies the where
			// value.
			parameters[0].Value = model.id_passwd;
			parameters[1].Value = model.sta_num;
			parameters[2].Value = model.id_regdate;
			parameters[3].Value = model.id_eday;
			parameters[4].Value = model.game_in_date;
			parameters[5].Value = model.game_out_date;
			parameters[6].Value = model.total_game_time;
			parameters[7].Value = model.type_num;
			parameters[8].Value = model.id_real;
			parameters[9].Value = model.n_billtype;
			parameters[10].Value = model.remain_time;
			parameters[11].Value = model.UserLevel;
			parameters[12].Value = model.WebGold;
			parameters[13].Value = model.WebLevel;
			parameters[14].Value = model.WebCommendID;
			parameters[15].Value = model.WebCommendGift;
			parameters[16].Value = model.WebRegIP;
			parameters[17].Value = model.WebSex;
			parameters[18].Value = model.WebEmail;
			parameters[19].Value = model.WebKey;
			parameters[20].Value = model.WebBank;
			parameters[21].Value = model.Paodian;
			parameters[22].Value = model.sygold;
			parameters[23].Value = model.webyuanbao;
			parameters[24].Value = model.yuanbaoPoint;
			parameters[25].Value = model.id_idx;
			parameters[26].Value = model.propid;
			parameters[27].Value = model.id_loginid;

            int rows = DbHelperSQL.ExecuteSql(connectionString, strSql.ToString(), parameters);
			// Returns true when at least one row was changed. An id_idx with no matching row gives
			// false rather than an exception.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id_idx)
		{
			
			// Removes the row with this id_idx and returns whether any row went. Calling it twice
			// with the same id returns true and then false.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from [MHCMember].[dbo].[chr_log_info] ");
			strSql.Append(" where id_idx=@id_idx");
			SqlParameter[] parameters = {
					new SqlParameter("@id_idx", SqlDbType.Int,4)
			};
			parameters[0].Value = id_idx;

            int rows = DbHelperSQL.ExecuteSql(connectionString, strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int propid,string id_loginid)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from [MHCMember].[dbo].[chr_log_info] ");
			// Deletes every row matching both propid and id_loginid; if the pair occurs more than
			// once, all copies go. The result only tells whether at least one row was removed.
			strSql.Append(" where propid=@propid and id_loginid=@id_loginid ");
			SqlParameter[] parameters = {
					new SqlParameter("@propid", SqlDbType.Int,4),
					new SqlParameter("@id_loginid", SqlDbType.VarChar,32)};
			parameters[0].Value = propid;
			parameters[1].Value = id_loginid;

            int rows = DbHelperSQL.ExecuteSql(connectionString, strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		 	/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string id_idxlist )
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from [MHCMember].[dbo].[chr_log_info] ");
			// id_idxlist is inserted as the text of the IN list and used as-is. "3,7,12" gives
			// where id_idx in (3,7,12), while an empty string leaves in (), which SQL Server
			// rejects as a syntax error.
			strSql.Append(" where id_idx in ("+id_idxlist + ")  ");

            int rows = DbHelperSQL.ExecuteSql(connectionString, strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.chr_log_info GetModel(int id_idx)
		{
			
			StringBuilder strSql=new StringBuilder();
            // top 1 together with the id_idx filter keeps at most one row. The column names here
            // are the ones DataRowToModel reads, so the two lists must change together.
            strSql.Append("select  top 1 id_idx,propid,id_loginid,id_passwd,sta_num,id_regdate,id_eday,game_in_date,game_out_date,total_game_time,type_num,id_real,n_billtype,remain_time,UserLevel,WebGold,WebLevel,WebCommendID,WebCommendGift,WebRegIP,WebSex,WebEmail,WebKey,WebBank,Paodian,sygold,webyuanbao,yuanbaoPoint from [MHCMember].[dbo].[chr_log_info] ");
			strSql.Append(" where id_idx=@id_idx");
			SqlParameter[] parameters = {
					new SqlParameter("@id_idx", SqlDbType.Int,4)
			};
			parameters[0].Value = id_idx;

            DataSet ds = DbHelperSQL.Query(connectionString, strSql.ToString(), parameters);
			// An unknown id gives an empty table, and the method returns null, so callers must
			// check for null before using the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.chr_log_info DataRowToModel(DataRow row)
		{
            // A model is returned even for a null row; in that case every property keeps the value
            // the Model constructor gave it.
            Model.chr_log_info model = new Model.chr_log_info();
			if (row != null)
			{
				// DBNull.Value is not null, but its ToString() is empty. The != "" test is
				// therefore what skips NULL columns and leaves the property untouched. Numbers and
				// dates are parsed back from their text.
				if(row["id_idx"]!=null && row["id_idx"].ToString()!="")
				{
					model.id_idx=int.Parse(row["id_idx"].ToString());
				}
				if(row["propid"]!=null && row["propid"].ToString()!="")
				{
					model.propid=int.Parse(row["propid"].ToString());
				}
				// String columns are only tested for null, so a NULL value arrives as an empty
				// string through DBNull.ToString().
				if(row["id_loginid"]!=null)
				{
					model.id_loginid=row["id_loginid"].ToString();
				}
				if(row["id_passwd"]!=null)
				{
					model.id_passwd=row["id_passwd"].ToString();
				}
				if(row["sta_num"]!=null && row["sta_num"].ToString()!="")
				{
					model.sta_num=int.Parse(row["sta_num"].ToString());
				}
				if(row["id_regdate"]!=null && row["id_regdate"].ToString()!="")
				{
					// Dates are rebuilt by formatting the value to text and parsing it with
					// DateTime.Parse; both steps use the current culture.
					model.id_regdate=DateTime.Parse(row["id_regdate"].ToString());
				}
				if(row["id_eday"]!=null && row["id_eday"].ToString()!="")
				{
					model.id_eday=DateTime.Parse(row["id_eday"].ToString());
				}
				if(row["game_in_date"]!=null && row["game_in_date"].ToString()!="")
				{
					model.game_in_date=DateTime.Parse(row["game_in_date"].ToString());
				}
				if(row["game_out_date"]!=null && row["game_out_date"].ToString()!="")
				{
					model.game_out_date=DateTime.Parse(row["game_out_date"].ToString());
				}
				if(row["total_game_time"]!=null && row["total_game_time"].ToString()!="")
				{
					// total_game_time is a BigInt column, so it goes through long.Parse, as
					// WebBank does. The TinyInt and Int columns go through int.Parse.
					model.total_game_time=long.Parse(row["total_game_time"].ToString());
				}
				if(row["type_num"]!=null && row["type_num"].ToString()!="")
				{
					model.type_num=int.Parse(row["type_num"].ToString());
				}
				if(row["id_real"]!=null && row["id_real"].ToString()!="")
				{
					model.id_real=int.Parse(row["id_real"].ToString());
				}
				if(row["n_billtype"]!=null)
				{
					// n_billtype is a Char(10) column, so the string keeps the trailing spaces
					// that pad it to ten characters.
					model.n_billtype=row["n_billtype"].ToString();
				}
				if(row["remain_time"]!=null && row["remain_time"].ToString()!="")
				{
					model.remain_time=int.Parse(row["remain_time"].ToString());
				}
				if(row["UserLevel"]!=null && row["UserLevel"].ToString()!="")
				{
					model.UserLevel=int.Parse(row["UserLevel"].ToString());
				}
				if(row["WebGold"]!=null && row["WebGold"].ToString()!="")
				{
					model.WebGold=int.Parse(row["WebGold"].ToString());
				}
				if(row["WebLevel"]!=null && row["WebLevel"].ToString()!="")
				{
					model.WebLevel=int.Parse(row["WebLevel"].ToString());
				}
				if(row["WebCommendID"]!=null)
				{
					model.WebCommendID=row["WebCommendID"].ToString();
				}
				if(row["WebCommendGift"]!=null && row["WebCommendGift"].ToString()!="")
				{
					model.WebCommendGift=int.Parse(row["WebCommendGift"].ToString());
				}
				if(row["WebRegIP"]!=null)
				{
					model.WebRegIP=row["WebRegIP"].ToString();
				}
				if(row["WebSex"]!=null)
				{
					model.WebSex=row["WebSex"].ToString();
				}
				if(row["WebEmail"]!=null)
				{
					model.WebEmail=row["WebEmail"].ToString();
				}
				if(row["WebKey"]!=null)
				{
					model.WebKey=row["WebKey"].ToString();
				}
				if(row["WebBank"]!=null && row["WebBank"].ToString()!="")
				{
					model.WebBank=long.Parse(row["WebBank"].ToString());
				}
				if(row["Paodian"]!=null && row["Paodian"].ToString()!="")
				{
					model.Paodian=int.Parse(row["Paodian"].ToString());
				}
				if(row["sygold"]!=null && row["sygold"].ToString()!="")
				{
					model.sygold=int.Parse(row["sygold"].ToString());
				}
				if(row["webyuanbao"]!=null && row["webyuanbao"].ToString()!="")
				{
					model.webyuanbao=int.Parse(row["webyuanbao"].ToString());
				}
				if(row["yuanbaoPoint"]!=null && row["yuanbaoPoint"].ToString()!="")
				{
					model.yuanbaoPoint=int.Parse(row["yuanbaoPoint"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id_idx,propid,id_loginid,id_passwd,sta_num,id_regdate,id_eday,game_in_date,game_out_date,total_game_time,type_num,id_real,n_billtype,remain_time,UserLevel,WebGold,WebLevel,WebCommendID,WebCommendGift,WebRegIP,WebSex,WebEmail,WebKey,WebBank,Paodian,sygold,webyuanbao,yuanbaoPoint ");
			strSql.Append(" from [MHCMember].[dbo].[chr_log_info] ");
			// strWhere is appended after where as raw SQL text. An empty or all-blank string
			// returns every row, while null throws on Trim().
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.Query(connectionString, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause, so all matching rows are returned.
			// Top=20 gives select top 20 followed by the column list.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id_idx,propid,id_loginid,id_passwd,sta_num,id_regdate,id_eday,game_in_date,game_out_date,total_game_time,type_num,id_real,n_billtype,remain_time,UserLevel,WebGold,WebLevel,WebCommendID,WebCommendGift,WebRegIP,WebSex,WebEmail,WebKey,WebBank,Paodian,sygold,webyuanbao,yuanbaoPoint ");
			strSql.Append(" from [MHCMember].[dbo].[chr_log_info] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended. filedOrder such as "id_idx desc" sorts by descending
			// id, while an empty value leaves a bare order by that the server rejects.
			strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(connectionString, strSql.ToString());
		}
        /// <summary> 
        /// 分页获取数据列表
        /// </summary> 
        public DataSet GetList(int pageSize, int pageIndex, string strWhere, string filedOrder, out int recordCount)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id_idx,propid,id_loginid,id_passwd,sta_num,id_regdate,id_eday,game_in_date,game_out_date,total_game_time,type_num,id_real,n_billtype,remain_time,UserLevel,WebGold,WebLevel,WebCommendID,WebCommendGift,WebRegIP,WebSex,WebEmail,WebKey,WebBank,Paodian,sygold,webyuanbao,yuanbaoPoint ");
            strSql.Append(" from [MHCMember].[dbo].[chr_log_info] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The count runs first, over the unsorted select wrapped by
            // PagingHelper.CreateCountingSql. That count is then passed with pageSize and
            // pageIndex to PagingHelper.CreatePagingSql, which wraps the same select for the page
            // query. This costs two round trips, and recordCount is filled even if the page query
            // fails.
            recordCount=Convert.ToInt32(DbHelperSQL.GetSingle(connectionString, PagingHelper.CreateCountingSql(strSql.ToString())));
            return DbHelperSQL.Query(connectionString, PagingHelper.CreatePagingSql(recordCount, pageSize, pageIndex, strSql.ToString(),filedOrder));
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from [MHCMember].[dbo].[chr_log_info] ");
			// strWhere is handled as in GetList: blank text counts the whole table, and null
			// throws on Trim().
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // A null scalar from GetSingle is returned as 0; otherwise the count is converted to
            // int.
            object obj = DbHelperSQL.GetSingle(connectionString, strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页方式1
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with "T.", so it must start with a column of the table: "propid
			// asc" becomes order by T.propid asc. A blank value falls back to id_idx desc.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.id_idx desc");
			}
			strSql.Append(")AS Row, T.*  from [MHCMember].[dbo].[chr_log_info] T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// ROW_NUMBER starts at 1 and between includes both ends, so startIndex 11 and endIndex
			// 20 return the second page of ten. Each row also carries the extra Row column.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperSQL.Query(connectionString, strSql.ToString());
		}
        /// <summary>
        /// 用户的游戏ID
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public int AccountID(string username)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks up the propid stored for a login name. The query has no ordering, so if
            // several rows share the name, which propid comes back depends on the server.
            strSql.Append("select propid from [MHCMember].[dbo].[chr_log_info]");
            strSql.Append(" where id_loginid=@username ");
            SqlParameter[] parameters = {
					new SqlParameter("@username", SqlDbType.VarChar,40)};
            parameters[0].Value = username;

            object obj = DbHelperSQL.GetSingle(connectionString, strSql.ToString(), parameters);
            // A null scalar from GetSingle is returned as 0, so callers get 0 rather than an
            // exception.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 按id_idx判断是否存在该记录
        /// </summary>
        public bool Exists(int propid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [MHCMember].[dbo].[chr_log_info]");
            // The argument, though named propid, is compared with the id_idx column, not with
            // propid.
            strSql.Append(" where id_idx=@id_idx");
            SqlParameter[] parameters = {
					new SqlParameter("@id_idx", SqlDbType.Int)};
            parameters[0].Value = propid;

            return DbHelperSQL.Exists(connectionString, strSql.ToString(), parameters);
        }

        #endregion  ExtensionMethod
    }
}
