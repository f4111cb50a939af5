/*
 * Carries one row of values as private fields behind public get/set properties, with no checks or
 * logic of its own. The example fills one with an object initializer for BLL.chr_log_info.Add and
 * reads another back from GetModel.
 */
using System;
namespace Model
{
    /// <summary>
    /// 表的实体类: 游戏账号 chr_log_info
    /// </summary>
    [Serializable]
    public class chr_log_info
    {
        /// <summary>
        /// The parameterless constructor leaves every field at its default: 0 for numbers, null for
        /// strings and DateTime.MinValue for dates. Any property the caller does not set keeps that
        /// value.
        /// </summary>
        public chr_log_info()
        { }
        #region Model
        /// <summary>
        /// Runtime serialization of a [Serializable] type copies these private fields by name, not
        /// the properties, so renaming a field changes the serialized form even if its property
        /// keeps its name.
        /// </summary>
        private int _id_idx;
        private int _propid;
        /// <summary>
        /// All eight string fields start as null; the example gives each of them a value before
        /// Add.
        /// </summary>
        private string _id_loginid;
        private string _id_passwd;
        private int _sta_num;
        /// <summary>
        /// An unset DateTime is 0001-01-01, earlier than SQL Server's datetime type can hold (from
        /// 1753-01-01). The example sets all four date properties: id_regdate, id_eday,
        /// game_in_date and game_out_date.
        /// </summary>
        private DateTime _id_regdate;
        private DateTime _id_eday;
        private DateTime _game_in_date;
        private DateTime _game_out_date;
        /// <summary>
        /// This field and _webbank are 64-bit; every other numeric field is an int, so values above
        /// 2,147,483,647 do not fit them.
        /// </summary>
        private long _total_game_time;
        private int _type_num;
        private int _id_real;
        private string _n_billtype;
        private int _remain_time;
        private int _userlevel;
        private int _webgold;
        private int _weblevel;
        private string _webcommendid;
        private int _webcommendgift;
        private string _webregip;
        private string _websex;
        private string _webemail;
        private string _webkey;
        private long _webbank;
        private int _paodian;
        private int _sygold;
        private int _webyuanbao;
        private int _yuanbaopoint;
        public int id_idx
        {
            set { _id_idx = value; }
            get { return _id_idx; }
        }
        public int propid
        {
            set { _propid = value; }
            get { return _propid; }
        }
        public string id_loginid
        {
            set { _id_loginid = value; }
            get { return _id_loginid; }
        }
        public string id_passwd
        {
            set { _id_passwd = value; }
            get { return _id_passwd; }
        }
        public int sta_num
        {
            set { _sta_num = value; }
            get { return _sta_num; }
        }
        public DateTime id_regdate
        {
            set { _id_regdate = value; }
            get { return _id_regdate; }
        }
        public DateTime id_eday
        {
            set { _id_eday = value; }
            get { return _id_eday; }
        }
        public DateTime game_in_date
        {
            set { _game_in_date = value; }
            get { return _game_in_date; }
        }
        public DateTime game_out_date
        {
            set { _game_out_date = value; }
            get { return _game_out_date; }
        }
        public long total_game_time
        {
            set { _total_game_time = value; }
            get { return _total_game_time; }
        }
        public int type_num
        {
            set { _type_num = value; }
            get { return _type_num; }
        }
        public int id_real
        {
            set { _id_real = value; }
            get { return _id_real; }
        }
        public string n_billtype
        {
            set { _n_billtype = value; }
            get { return _n_billtype; }
        }
        public int remain_time
        {
            set { _remain_time = value; }
            get { return _remain_time; }
        }
        /// <summary>
        /// From UserLevel on, property names mix cases (WebGold, Paodian, sygold, yuanbaoPoint),
        /// unlike their lowercase fields. Anything that binds by property name must use each exact
        /// spelling.
        /// </summary>
        public int UserLevel
        {
            set { _userlevel = value; }
            get { return _userlevel; }
        }
        public int WebGold
        {
            set { _webgold = value; }
            get { return _webgold; }
        }
        public int WebLevel
        {
            set { _weblevel = value; }
            get { return _weblevel; }
        }
        public string WebCommendID
        {
            set { _webcommendid = value; }
            get { return _webcommendid; }
        }
        public int WebCommendGift
        {
            set { _webcommendgift = value; }
            get { return _webcommendgift; }
        }
        public string WebRegIP
        {
            set { _webregip = value; }
            get { return _webregip; }
        }
        public string WebSex
        {
            set { _websex = value; }
            get { return _websex; }
        }
        public string WebEmail
        {
            set { _webemail = value; }
            get { return _webemail; }
        }
        public string WebKey
        {
            set { _webkey = value; }
            get { return _webkey; }
        }
        public long WebBank
        {
            set { _webbank = value; }
            get { return _webbank; }
        }
        public int Paodian
        {
            set { _paodian = value; }
            get { return _paodian; }
        }
        public int sygold
        {
            set { _sygold = value; }
            get { return _sygold; }
        }
        public int webyuanbao
        {
            set { _webyuanbao = value; }
            get { return _webyuanbao; }
        }
        public int yuanbaoPoint
        {
            set { _yuanbaopoint = value; }
            get { return _yuanbaopoint; }
        }
        #endregion Model

    }
}
