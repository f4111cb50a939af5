/*
 * Plain serializable entity classes, each holding one record of game data: a dated text entry for
 * a user and a line number, a MAC ID bound to an account for a time span, a character with its
 * stats, equipment and sect data, an item with its options, inlay slots and growth stars, and an
 * account's safe password. The classes have no behaviour beyond storing values. Every property is
 * a get/set pair over a private backing field, and every setter stores what it is given without
 * checks. Starting values come only from field initializers, which run when an instance is
 * created. No class refers to another, but TB_CHARACTER and TB_ITEM both carry CHARACTER_IDX, and
 * TB_CHARACTER and TB_SAFEPASSWORD both carry USER_IDX.
 */
using System;
using System.Data.SqlClient;
namespace Model
{
    /// <summary>
    /// 表的实体类
    /// </summary>
    [Serializable]
    public class tbl_privateLine
    {
        /// <summary>
        /// The body is empty. The starting values of _privateisvaild and _privateaddtime come from
        /// their field initializers, which C# runs before any constructor body, so a constructor
        /// added later keeps those defaults unless its body overwrites them.
        /// </summary>
        public tbl_privateLine()
        { }
        #region Model
        /// <summary>
        /// An int field with no initializer, so a new object reads 0 from pidx until a value is
        /// assigned. The setter accepts negatives and duplicates alike, so nothing here keeps the
        /// ID unique.
        /// </summary>
        private int _pidx;
        /// <summary>
        /// The user and content strings have no initializer and stay null until assigned, so
        /// callers that read privateUser or privateContext from a new object get null, not text.
        /// </summary>
        private string _privateuser;
        private string _privatecontext;
        /// <summary>
        /// The line number starts at 0, and any int is stored as given.
        /// </summary>
        private int _privatetoline;
        /// <summary>
        /// Starts at 1, not 0, so a new entry reads 1 from privateIsVaild with no assignment. The
        /// field is a plain int, so values other than 0 and 1 are stored too.
        /// </summary>
        private int _privateisvaild = 1;
        /// <summary>
        /// DateTime.Now is evaluated once per instance, at construction and in local time, so the
        /// stamp records when the object was built, not when it was stored. An object made at 10:00
        /// and saved at 10:05 still reads 10:00 unless privateAddTime is set.
        /// </summary>
        private DateTime _privateaddtime = DateTime.Now;
        /// <summary>
        /// 自增ID
        /// </summary>
        public int pidx
        {
            // Setter and getter only copy the field; with [Serializable], serializers that record
            // fields write _pidx under its private name, so renaming a backing field changes that
            // serialized form.
            set { _pidx = value; }
            get { return _pidx; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string privateUser
        {
            set { _privateuser = value; }
            get { return _privateuser; }
        }
        /// <summary>
        /// 是否有效
        /// </summary>
        public int privateIsVaild
        {
            set { _privateisvaild = value; }
            get { return _privateisvaild; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string privateContext
        {
            set { _privatecontext = value; }
            get { return _privatecontext; }
        }

        /// <summary>
        /// The default read here has Kind Local because it came from DateTime.Now. An assigned
        /// value keeps whatever Kind it carries, including Utc or Unspecified.
        /// </summary>
        public DateTime privateAddTime
        {
            set { _privateaddtime = value; }
            get { return _privateaddtime; }
        }
        /// <summary>
        /// 游戏线路
        /// </summary>
        public int privateToLine
        {
            // Reads 0 on a new object because _privatetoline has no initializer.
            set { _privatetoline = value; }
            get { return _privatetoline; }
        }
        #endregion Model

    }
    /// <summary>
    /// Holds one binding between the account string zhanghao and a MAC ID string, with two DateTime
    /// bounds. It carries no XML summaries, and its constructor, like the others here, relies only
    /// on field initializers.
    /// </summary>
    [Serializable]
    public class tb_bindMACID
    {
        public tb_bindMACID()
        { }
        #region Model
        /// <summary>
        /// Starts at 0. No code here assigns or checks it, so uniqueness is up to whoever fills the
        /// object.
        /// </summary>
        private int _index;
        /// <summary>
        /// Starts as the text "0" rather than null, so bindMacID returns a non-null string on a new
        /// object until null is assigned explicitly.
        /// </summary>
        private string _bindmacid = "0";
        /// <summary>
        /// No initializer, so zhanghao is null until set.
        /// </summary>
        private string _zhanghao;
        /// <summary>
        /// Neither date has an initializer, so both read DateTime.MinValue, the earliest DateTime,
        /// until assigned. Nothing here requires endtime to be later than addtime.
        /// </summary>
        private DateTime _addtime;
        private DateTime _endtime;
        public int index
        {
            set { _index = value; }
            get { return _index; }
        }
        /// <summary>
        /// Any string, including null or empty, replaces the "0" default without a check.
        /// </summary>
        public string bindMacID
        {
            set { _bindmacid = value; }
            get { return _bindmacid; }
        }
        public string zhanghao
        {
            set { _zhanghao = value; }
            get { return _zhanghao; }
        }
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public DateTime endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        #endregion Model

    }
    /// <summary>
    /// 表的实体类
    /// </summary>
    [Serializable]
    public class TB_CHARACTER
    {
        /// <summary>
        /// Several non-zero starting values come from field initializers, all applied before this
        /// empty body runs: life 130, the energy field 999999, grade and max grade 1, map 18, login
        /// point 2018, shield 125, height and width 1. A new character object carries these with no
        /// further code.
        /// </summary>
        public TB_CHARACTER()
        { }
        #region Model
        /// <summary>
        /// The two keys have no initializer and start at 0. Because 0 is also int's default, the
        /// value alone cannot tell an unassigned key from one assigned 0.
        /// </summary>
        private int _character_idx;
        private int _user_idx;
        private int _character_standindex;
        private int _character_partyidx;
        private int _character_gender;
        private int _character_gengoal;
        /// <summary>
        /// Starts at 130 through its initializer. The maximum-life field on the next line has none
        /// and starts at 0, and each setter changes only its own field.
        /// </summary>
        private int _character_life = 130;
        private int _character_maxlife;
        /// <summary>
        /// Starts at 999999, well inside int's upper limit of 2,147,483,647.
        /// </summary>
        private int _character_energe = 999999;
        private int _character_dex;
        private int _character_sta;
        private int _character_simmak;
        private int _character_fame;
        private int _character_karma;
        /// <summary>
        /// The name has no initializer and stays null until assigned, unlike the sect-name and
        /// nickname strings, which start non-null.
        /// </summary>
        private string _character_name;
        /// <summary>
        /// Starts as the single character "-", so CHARACTER_REPUTE never returns null on a new
        /// object.
        /// </summary>
        private string _character_repute = "-";
        private int _character_job;
        private int _character_stage;
        /// <summary>
        /// Grade and max grade both start at 1. The two setters are independent: setting
        /// CHARACTER_GRADE to 50 leaves CHARACTER_MAXGRADE at 1 until it is set as well.
        /// </summary>
        private int _character_grade = 1;
        private int _character_maxgrade = 1;
        /// <summary>
        /// Experience and money are long rather than int, so they hold values above int's limit of
        /// 2,147,483,647. A value such as 3,000,000,000 fits here but would overflow if copied into
        /// an int field without a range check.
        /// </summary>
        private long _character_expoint;
        private int _character_gradeuppoint;
        private long _character_money;
        private int _character_quickpace;
        private int _character_vitality;
        /// <summary>
        /// The map number starts at 18, while _character_currentmap further down has no initializer
        /// and starts at 0. The two fields are set separately.
        /// </summary>
        private int _character_map = 18;
        private int _character_facetype;
        private int _character_headtype;
        /// <summary>
        /// The equipment fields are plain ints starting at 0. No property checks that an assigned
        /// code belongs to the slot it is stored in.
        /// </summary>
        private int _character_hat;
        private int _character_weapon;
        private int _character_dress;
        private int _character_shoes;
        private int _character_ring1;
        private int _character_ring2;
        private int _character_cape;
        private int _character_necklace;
        private int _character_armlet;
        private int _character_belt;
        private int _character_munpaidx;
        private int _character_munpajikchek;
        /// <summary>
        /// Convert.ToDateTime parses this text with the current culture each time an instance is
        /// created, giving midnight of the literal's date with Kind Unspecified. Unlike the
        /// DateTime.Now defaults, every object gets the same value.
        /// </summary>
        private DateTime _character_munpaentrydate = Convert.ToDateTime("2000-01-01");
        private DateTime _character_munpacanentrydate = Convert.ToDateTime("2000-01-01");
        /// <summary>
        /// Starts non-null, so CHARACTER_MUNPANAME can be read without a null check on a new
        /// object.
        /// </summary>
        private string _character_munpaname = "";
        private int _character_munpamarkidx;
        private int _character_skininfo;
        private int _character_ability2;
        private int _character_ability3;
        private int _character_ability4;
        private int _character_ability5;
        private int _character_ability6;
        private int _character_ability7;
        /// <summary>
        /// Birth and last-modified each call DateTime.Now separately, in declaration order, so on
        /// one object they can differ by a few ticks rather than being exactly equal.
        /// </summary>
        private DateTime _character_birth = DateTime.Now;
        private DateTime _character_lastmodified = DateTime.Now;
        private int _character_state;
        private int _character_mapchangepoint;
        /// <summary>
        /// The login point starts at 2018 and the shield at 125. Both are literal defaults and can
        /// be overwritten with any int.
        /// </summary>
        private int _character_loginpoint = 2018;
        private int _character_shield = 125;
        private int _character_abilityexp;
        private int _character_currentmap;
        private int _character_badfame;
        /// <summary>
        /// The only decimal fields in these classes, both starting at exactly 1; the M suffix makes
        /// the literal a decimal rather than a double.
        /// </summary>
        private decimal _character_height = 1M;
        private decimal _character_width = 1M;
        private int _character_playtime;
        private int _character_lastpkendtime;
        /// <summary>
        /// Starts non-null, like _character_munpaname.
        /// </summary>
        private string _character_nickname = "";
        private int _character_attr;
        private int _character_expflag;
        private int _webchareset;
        private int _webnewname;
        private int _character_fqidx;
        private int _character_viptype;
        private int _character_nameflag;
        /// <summary>
        /// The default is the four-letter text "NULL", not a null reference, so a new object's
        /// CHARACTER_FQNAME compares unequal to null.
        /// </summary>
        private string _character_fqname = "NULL";
        /// <summary>
        /// Uses the same culture-dependent parse and date literal as the two sect dates above, so
        /// all three start equal.
        /// </summary>
        private DateTime _character_nameflag_enddate = Convert.ToDateTime("2000-01-01");
        /// <summary>
        /// Both strings start as the text "0" rather than null.
        /// </summary>
        private string _character_spname = "0";
        /// <summary>
        /// The two time-limit fields and the level-up time take DateTime.Now at construction, so on
        /// a new object each reads the moment the object was built.
        /// </summary>
        private DateTime _character_splimitetime = DateTime.Now;
        private int _character_pictitleid;
        private DateTime _character_pictitletimeout = DateTime.Now;
        private int _character_killplaynumber;
        private string _character_from_area = "0";
        private int _character_area_flag;
        private int _character_pos;
        private DateTime _character_lastleveluptime = DateTime.Now;
        /// <summary>
        /// 角色流水号
        /// </summary>
        public int CHARACTER_IDX
        {
            // All properties in this class copy the field directly. Assigning to one never changes
            // another, so related values such as life and maximum life must be kept consistent by
            // the caller.
            set { _character_idx = value; }
            get { return _character_idx; }
        }
        /// <summary>
        /// 角色所属账号流水号
        /// </summary>
        public int USER_IDX
        {
            set { _user_idx = value; }
            get { return _user_idx; }
        }
        /// <summary>
        /// 角色状态
        /// </summary>
        public int CHARACTER_STANDINDEX
        {
            set { _character_standindex = value; }
            get { return _character_standindex; }
        }
        /// <summary>
        /// 小组编号
        /// </summary>
        public int CHARACTER_PARTYIDX
        {
            set { _character_partyidx = value; }
            get { return _character_partyidx; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public int CHARACTER_GENDER
        {
            set { _character_gender = value; }
            get { return _character_gender; }
        }
        /// <summary>
        /// 귀속
        /// </summary>
        public int CHARACTER_GENGOAL
        {
            set { _character_gengoal = value; }
            get { return _character_gengoal; }
        }
        /// <summary>
        /// 体力
        /// </summary>
        public int CHARACTER_LIFE
        {
            set { _character_life = value; }
            get { return _character_life; }
        }
        /// <summary>
        /// 체력최대
        /// </summary>
        public int CHARACTER_MAXLIFE
        {
            set { _character_maxlife = value; }
            get { return _character_maxlife; }
        }
        /// <summary>
        /// 内功
        /// </summary>
        public int CHARACTER_ENERGE
        {
            set { _character_energe = value; }
            get { return _character_energe; }
        }
        /// <summary>
        /// 内行
        /// </summary>
        public int CHARACTER_DEX
        {
            set { _character_dex = value; }
            get { return _character_dex; }
        }
        /// <summary>
        /// 外功
        /// </summary>
        public int CHARACTER_STA
        {
            set { _character_sta = value; }
            get { return _character_sta; }
        }
        /// <summary>
        /// 灵力
        /// </summary>
        public int CHARACTER_SIMMAK
        {
            set { _character_simmak = value; }
            get { return _character_simmak; }
        }
        /// <summary>
        /// 명성
        /// </summary>
        public int CHARACTER_FAME
        {
            set { _character_fame = value; }
            get { return _character_fame; }
        }
        /// <summary>
        /// 缘分
        /// </summary>
        public int CHARACTER_KARMA
        {
            set { _character_karma = value; }
            get { return _character_karma; }
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string CHARACTER_NAME
        {
            set { _character_name = value; }
            get { return _character_name; }
        }
        /// <summary>
        /// 武林声望
        /// </summary>
        public string CHARACTER_REPUTE
        {
            set { _character_repute = value; }
            get { return _character_repute; }
        }
        /// <summary>
        /// 스테이지 경지, 0001:백의 1002: 알
        /// </summary>
        public int CHARACTER_JOB
        {
            set { _character_job = value; }
            get { return _character_job; }
        }
        /// <summary>
        /// 单级
        /// </summary>
        public int CHARACTER_STAGE
        {
            set { _character_stage = value; }
            get { return _character_stage; }
        }
        /// <summary>
        /// 当前等级
        /// </summary>
        public int CHARACTER_GRADE
        {
            set { _character_grade = value; }
            get { return _character_grade; }
        }
        /// <summary>
        /// 최고 레벨
        /// </summary>
        public int CHARACTER_MAXGRADE
        {
            set { _character_maxgrade = value; }
            get { return _character_maxgrade; }
        }
        /// <summary>
        /// 经验
        /// </summary>
        public long CHARACTER_EXPOINT
        {
            set { _character_expoint = value; }
            get { return _character_expoint; }
        }
        /// <summary>
        /// 升级点数
        /// </summary>
        public int CHARACTER_GRADEUPPOINT
        {
            set { _character_gradeuppoint = value; }
            get { return _character_gradeuppoint; }
        }
        /// <summary>
        /// 銀兩
        /// </summary>
        public long CHARACTER_MONEY
        {
            set { _character_money = value; }
            get { return _character_money; }
        }
        /// <summary>
        /// 轻功
        /// </summary>
        public int CHARACTER_QUICKPACE
        {
            set { _character_quickpace = value; }
            get { return _character_quickpace; }
        }
        /// <summary>
        /// 生命
        /// </summary>
        public int CHARACTER_VITALITY
        {
            set { _character_vitality = value; }
            get { return _character_vitality; }
        }
        /// <summary>
        /// 当前地图编号
        /// </summary>
        public int CHARACTER_MAP
        {
            set { _character_map = value; }
            get { return _character_map; }
        }
        /// <summary>
        /// 头像代码
        /// </summary>
        public int CHARACTER_FACETYPE
        {
            set { _character_facetype = value; }
            get { return _character_facetype; }
        }
        /// <summary>
        /// 头形状代码
        /// </summary>
        public int CHARACTER_HEADTYPE
        {
            set { _character_headtype = value; }
            get { return _character_headtype; }
        }
        public int CHARACTER_HAT
        {
            set { _character_hat = value; }
            get { return _character_hat; }
        }
        public int CHARACTER_WEAPON
        {
            set { _character_weapon = value; }
            get { return _character_weapon; }
        }
        public int CHARACTER_DRESS
        {
            set { _character_dress = value; }
            get { return _character_dress; }
        }
        public int CHARACTER_SHOES
        {
            set { _character_shoes = value; }
            get { return _character_shoes; }
        }
        public int CHARACTER_RING1
        {
            set { _character_ring1 = value; }
            get { return _character_ring1; }
        }
        public int CHARACTER_RING2
        {
            set { _character_ring2 = value; }
            get { return _character_ring2; }
        }
        public int CHARACTER_CAPE
        {
            set { _character_cape = value; }
            get { return _character_cape; }
        }
        public int CHARACTER_NECKLACE
        {
            set { _character_necklace = value; }
            get { return _character_necklace; }
        }
        public int CHARACTER_ARMLET
        {
            set { _character_armlet = value; }
            get { return _character_armlet; }
        }
        public int CHARACTER_BELT
        {
            set { _character_belt = value; }
            get { return _character_belt; }
        }
        /// <summary>
        /// 门派流水号
        /// </summary>
        public int CHARACTER_MUNPAIDX
        {
            set { _character_munpaidx = value; }
            get { return _character_munpaidx; }
        }
        /// <summary>
        /// 문파직책
        /// </summary>
        public int CHARACTER_MUNPAJIKCHEK
        {
            set { _character_munpajikchek = value; }
            get { return _character_munpajikchek; }
        }
        /// <summary>
        /// 门派入门日期
        /// </summary>
        public DateTime CHARACTER_MUNPAENTRYDATE
        {
            set { _character_munpaentrydate = value; }
            get { return _character_munpaentrydate; }
        }
        /// <summary>
        /// 门派离开
        /// </summary>
        public DateTime CHARACTER_MUNPACANENTRYDATE
        {
            set { _character_munpacanentrydate = value; }
            get { return _character_munpacanentrydate; }
        }
        /// <summary>
        /// 门派名
        /// </summary>
        public string CHARACTER_MUNPANAME
        {
            set { _character_munpaname = value; }
            get { return _character_munpaname; }
        }
        /// <summary>
        /// 문파성명표시여부
        /// </summary>
        public int CHARACTER_MUNPAMARKIDX
        {
            set { _character_munpamarkidx = value; }
            get { return _character_munpamarkidx; }
        }
        /// <summary>
        /// 外形状态编号
        /// </summary>
        public int CHARACTER_SKININFO
        {
            set { _character_skininfo = value; }
            get { return _character_skininfo; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY2
        {
            set { _character_ability2 = value; }
            get { return _character_ability2; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY3
        {
            set { _character_ability3 = value; }
            get { return _character_ability3; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY4
        {
            set { _character_ability4 = value; }
            get { return _character_ability4; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY5
        {
            set { _character_ability5 = value; }
            get { return _character_ability5; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY6
        {
            set { _character_ability6 = value; }
            get { return _character_ability6; }
        }
        /// <summary>
        /// 未来能力(作废)
        /// </summary>
        public int CHARACTER_ABILITY7
        {
            set { _character_ability7 = value; }
            get { return _character_ability7; }
        }
        /// <summary>
        /// 创建角色时间
        /// </summary>
        public DateTime CHARACTER_BIRTH
        {
            set { _character_birth = value; }
            get { return _character_birth; }
        }
        /// <summary>
        /// 最后一次改动角色时间
        /// </summary>
        public DateTime CHARACTER_LASTMODIFIED
        {
            set { _character_lastmodified = value; }
            get { return _character_lastmodified; }
        }
        /// <summary>
        /// 角色状态
        /// </summary>
        public int CHARACTER_STATE
        {
            set { _character_state = value; }
            get { return _character_state; }
        }
        /// <summary>
        /// This name and Character_LoginPoint use mixed case, unlike the all-caps names around
        /// them. Reflection lookups such as Type.GetProperty are case-sensitive by default, so
        /// these exact spellings must be used.
        /// </summary>
        public int Character_MapChangePoint
        {
            set { _character_mapchangepoint = value; }
            get { return _character_mapchangepoint; }
        }
        public int Character_LoginPoint
        {
            set { _character_loginpoint = value; }
            get { return _character_loginpoint; }
        }
        /// <summary>
        /// 防御力
        /// </summary>
        public int CHARACTER_SHIELD
        {
            set { _character_shield = value; }
            get { return _character_shield; }
        }
        /// <summary>
        /// 能力点数
        /// </summary>
        public int CHARACTER_ABILITYEXP
        {
            set { _character_abilityexp = value; }
            get { return _character_abilityexp; }
        }
        /// <summary>
        /// 角色所在服务器的内存地图编号
        /// </summary>
        public int CHARACTER_CURRENTMAP
        {
            set { _character_currentmap = value; }
            get { return _character_currentmap; }
        }
        /// <summary>
        /// 冰冻没有用处
        /// </summary>
        public int CHARACTER_BADFAME
        {
            set { _character_badfame = value; }
            get { return _character_badfame; }
        }
        /// <summary>
        /// 角色身高
        /// </summary>
        public decimal CHARACTER_Height
        {
            // The property is spelled CHARACTER_Height while its pair is CHARACTER_WIDTH, which
            // matters to the same case-sensitive lookups.
            set { _character_height = value; }
            get { return _character_height; }
        }
        /// <summary>
        /// 角色身体宽度
        /// </summary>
        public decimal CHARACTER_WIDTH
        {
            set { _character_width = value; }
            get { return _character_width; }
        }
        /// <summary>
        /// 游戏时间，通过用户游戏时间
        /// </summary>
        public int CHARACTER_PLAYTIME
        {
            set { _character_playtime = value; }
            get { return _character_playtime; }
        }
        /// <summary>
        /// pk间隔
        /// </summary>
        public int CHARACTER_LASTPKENDTIME
        {
            set { _character_lastpkendtime = value; }
            get { return _character_lastpkendtime; }
        }
        /// <summary>
        /// 光环
        /// </summary>
        public string CHARACTER_NICKNAME
        {
            set { _character_nickname = value; }
            get { return _character_nickname; }
        }
        /// <summary>
        /// 角色属性
        /// </summary>
        public int CHARACTER_ATTR
        {
            set { _character_attr = value; }
            get { return _character_attr; }
        }
        /// <summary>
        /// 经验中断
        /// </summary>
        public int CHARACTER_EXPFLAG
        {
            set { _character_expflag = value; }
            get { return _character_expflag; }
        }
        /// <summary>
        /// 重置游戏角色（0.正常1.发送重登记）
        /// </summary>
        public int WebChaReset
        {
            // The existing summary lists 0 and 1, but the setter accepts any int. The field has no
            // initializer and starts at 0.
            set { _webchareset = value; }
            get { return _webchareset; }
        }
        /// <summary>
        /// 네임체인지 기능 .
        /// </summary>
        public int WebNewName
        {
            set { _webnewname = value; }
            get { return _webnewname; }
        }
        /// <summary>
        /// 配偶姓名
        /// </summary>
        public string CHARACTER_FQNAME
        {
            set { _character_fqname = value; }
            get { return _character_fqname; }
        }
        /// <summary>
        /// 配偶编码
        /// </summary>
        public int CHARACTER_FQIDX
        {
            set { _character_fqidx = value; }
            get { return _character_fqidx; }
        }
        /// <summary>
        /// 通过vip类型经验药的有无， 通过 1.铁 2.银 3.金
        /// </summary>
        public int CHARACTER_VIPTYPE
        {
            // Starts at 0, which is outside the values 1 to 3 named in the summary. Any int is
            // stored unchecked.
            set { _character_viptype = value; }
            get { return _character_viptype; }
        }
        /// <summary>
        /// 使用名称变更卷将名称更改 ( 100% 点数， 算命店)
        /// </summary>
        public int CHARACTER_NameFlag
        {
            // The flag starts at 0 and its end date at the parsed literal date. Nothing here
            // clears the flag when that date passes.
            set { _character_nameflag = value; }
            get { return _character_nameflag; }
        }
        /// <summary>
        /// 名称标记的结束日期（使用名称变更卷后）
        /// </summary>
        public DateTime CHARACTER_NameFlag_Enddate
        {
            set { _character_nameflag_enddate = value; }
            get { return _character_nameflag_enddate; }
        }
        /// <summary>
        /// 给称号
        /// </summary>
        public string CHARACTER_SPNAME
        {
            set { _character_spname = value; }
            get { return _character_spname; }
        }
        /// <summary>
        /// 直言头衔结束时间
        /// </summary>
        public DateTime CHARACTER_SPLIMITETIME
        {
            set { _character_splimitetime = value; }
            get { return _character_splimitetime; }
        }
        /// <summary>
        /// 图鉴称号
        /// </summary>
        public int CHARACTER_PICTITLEID
        {
            set { _character_pictitleid = value; }
            get { return _character_pictitleid; }
        }
        /// <summary>
        /// 图鉴称号结束时间
        /// </summary>
        public DateTime CHARACTER_PICTITLETIMEOUT
        {
            set { _character_pictitletimeout = value; }
            get { return _character_pictitletimeout; }
        }
        /// <summary>
        /// 一般玩家杀害的管辖数
        /// </summary>
        public int CHARACTER_KILLPLAYNUMBER
        {
            set { _character_killplaynumber = value; }
            get { return _character_killplaynumber; }
        }
        public string CHARACTER_FROM_AREA
        {
            set { _character_from_area = value; }
            get { return _character_from_area; }
        }
        public int CHARACTER_AREA_FLAG
        {
            set { _character_area_flag = value; }
            get { return _character_area_flag; }
        }
        public int CHARACTER_POS
        {
            set { _character_pos = value; }
            get { return _character_pos; }
        }
        public DateTime CHARACTER_LASTLEVELUPTIME
        {
            set { _character_lastleveluptime = value; }
            get { return _character_lastleveluptime; }
        }
        #endregion Model

    }
    /// <summary>
    /// 表的实体类
    /// </summary>
    [Serializable]
    public class TB_ITEM
    {
        /// <summary>
        /// _item_level is the only field with an initializer. A new item reads level 1 and 0 for
        /// every key, count, option, slot and star field.
        /// </summary>
        public TB_ITEM()
        { }
        #region Model
        /// <summary>
        /// Same property name and type as TB_CHARACTER.CHARACTER_IDX, so an item and a character
        /// can be matched by comparing the two ints.
        /// </summary>
        private int _character_idx;
        private int _item_dbidx;
        /// <summary>
        /// ITEM_DBIDX and ITEM_IDX are separate ints with separate setters, and neither is derived
        /// from the other.
        /// </summary>
        private int _item_idx;
        private int _item_position;
        private int _item_qposition;
        private int _item_durability;
        private int _item_munpaidx;
        private int _item_pyogukidx;
        private int _item_shopidx;
        /// <summary>
        /// The quantity field is a plain int. Zero and negatives are stored as given.
        /// </summary>
        private int _item_param;
        private int _item_rareidx;
        private int _item_level = 1;
        private int _item_exp;
        /// <summary>
        /// The count is not tied to the five option properties below. A count of 7 is stored even
        /// though only five option fields exist, and a count of 2 does not clear options 3 to 5.
        /// </summary>
        private int _item_ext_option_count;
        private int _item_option_1;
        private int _item_option_2;
        private int _item_option_3;
        private int _item_option_4;
        private int _item_option_5;
        /// <summary>
        /// Like the option count, this count is independent of the four slot-item properties.
        /// Setting it to 0 leaves any stored slot codes in place.
        /// </summary>
        private int _item_slot_count;
        private int _item_slot_item_1;
        private int _item_slot_item_2;
        private int _item_slot_item_3;
        private int _item_slot_item_4;
        /// <summary>
        /// Level, ID and value of the growth data are three independent ints starting at 0, with no
        /// check that the ID is set when the level is.
        /// </summary>
        private int _item_grow_level;
        private int _item_grow_id;
        private int _item_grow_value;
        /// <summary>
        /// Ten separate fields rather than an array, so code that walks every star must read each
        /// of the ten properties by name.
        /// </summary>
        private int _item_grow_star_1;
        private int _item_grow_star_2;
        private int _item_grow_star_3;
        private int _item_grow_star_4;
        private int _item_grow_star_5;
        private int _item_grow_star_6;
        private int _item_grow_star_7;
        private int _item_grow_star_8;
        private int _item_grow_star_9;
        private int _item_grow_star_10;
        /// <summary>
        /// Starts at 0 like the other item fields and is stored as given.
        /// </summary>
        private int _item_from_lock;
        /// <summary>
        /// 角色主键流水号
        /// </summary>
        public int CHARACTER_IDX
        {
            set { _character_idx = value; }
            get { return _character_idx; }
        }
        /// <summary>
        /// 物品流水号
        /// </summary>
        public int ITEM_DBIDX
        {
            set { _item_dbidx = value; }
            get { return _item_dbidx; }
        }
        /// <summary>
        /// 物品编号
        /// </summary>
        public int ITEM_IDX
        {
            set { _item_idx = value; }
            get { return _item_idx; }
        }
        /// <summary>
        /// 物品位置
        /// </summary>
        public int ITEM_POSITION
        {
            set { _item_position = value; }
            get { return _item_position; }
        }
        /// <summary>
        /// 物品位置清单
        /// </summary>
        public int ITEM_QPOSITION
        {
            set { _item_qposition = value; }
            get { return _item_qposition; }
        }
        /// <summary>
        /// 物品耐久度
        /// </summary>
        public int ITEM_DURABILITY
        {
            set { _item_durability = value; }
            get { return _item_durability; }
        }
        /// <summary>
        /// 门派流水号
        /// </summary>
        public int ITEM_MUNPAIDX
        {
            set { _item_munpaidx = value; }
            get { return _item_munpaidx; }
        }
        /// <summary>
        /// 금고채인덱스
        /// </summary>
        public int ITEM_PYOGUKIDX
        {
            set { _item_pyogukidx = value; }
            get { return _item_pyogukidx; }
        }
        /// <summary>
        /// 끼워팔기상점아이템
        /// </summary>
        public int ITEM_SHOPIDX
        {
            set { _item_shopidx = value; }
            get { return _item_shopidx; }
        }
        /// <summary>
        /// 물품수량
        /// </summary>
        public int ITEM_PARAM
        {
            // Quantity reads back exactly as set, with no lower or upper bound.
            set { _item_param = value; }
            get { return _item_param; }
        }
        /// <summary>
        /// 物品等级
        /// </summary>
        public int ITEM_RAREIDX
        {
            set { _item_rareidx = value; }
            get { return _item_rareidx; }
        }
        /// <summary>
        /// 物品经验值
        /// </summary>
        public int ITEM_LEVEL
        {
            set { _item_level = value; }
            get { return _item_level; }
        }
        /// <summary>
        /// 强化经验
        /// </summary>
        public int ITEM_EXP
        {
            set { _item_exp = value; }
            get { return _item_exp; }
        }
        /// <summary>
        /// 额外选项长度
        /// </summary>
        public int ITEM_EXT_OPTION_COUNT
        {
            set { _item_ext_option_count = value; }
            get { return _item_ext_option_count; }
        }
        /// <summary>
        /// 物品额外选项
        /// </summary>
        public int ITEM_OPTION_1
        {
            set { _item_option_1 = value; }
            get { return _item_option_1; }
        }
        /// <summary>
        /// 물품옵션
        /// </summary>
        public int ITEM_OPTION_2
        {
            set { _item_option_2 = value; }
            get { return _item_option_2; }
        }
        /// <summary>
        /// 물품옵션
        /// </summary>
        public int ITEM_OPTION_3
        {
            set { _item_option_3 = value; }
            get { return _item_option_3; }
        }
        /// <summary>
        /// 물품옵션
        /// </summary>
        public int ITEM_OPTION_4
        {
            set { _item_option_4 = value; }
            get { return _item_option_4; }
        }
        /// <summary>
        /// 물품옵션
        /// </summary>
        public int ITEM_OPTION_5
        {
            set { _item_option_5 = value; }
            get { return _item_option_5; }
        }
        /// <summary>
        /// 长短被镶
        /// </summary>
        public int ITEM_SLOT_COUNT
        {
            set { _item_slot_count = value; }
            get { return _item_slot_count; }
        }
        /// <summary>
        /// 镶嵌物品代码（物品代码）
        /// </summary>
        public int ITEM_SLOT_ITEM_1
        {
            set { _item_slot_item_1 = value; }
            get { return _item_slot_item_1; }
        }
        /// <summary>
        /// 镶嵌物品代码（物品代码）
        /// </summary>
        public int ITEM_SLOT_ITEM_2
        {
            set { _item_slot_item_2 = value; }
            get { return _item_slot_item_2; }
        }
        /// <summary>
        /// 镶嵌物品代码（物品代码）
        /// </summary>
        public int ITEM_SLOT_ITEM_3
        {
            set { _item_slot_item_3 = value; }
            get { return _item_slot_item_3; }
        }
        /// <summary>
        /// 镶嵌物品代码（物品代码）
        /// </summary>
        public int ITEM_SLOT_ITEM_4
        {
            set { _item_slot_item_4 = value; }
            get { return _item_slot_item_4; }
        }
        /// <summary>
        /// 金色项链长级别
        /// </summary>
        public int ITEM_GROW_LEVEL
        {
            set { _item_grow_level = value; }
            get { return _item_grow_level; }
        }
        /// <summary>
        /// 金色项链长编号
        /// </summary>
        public int ITEM_GROW_ID
        {
            set { _item_grow_id = value; }
            get { return _item_grow_id; }
        }
        /// <summary>
        /// 金色项链长上下文值
        /// </summary>
        public int ITEM_GROW_VALUE
        {
            set { _item_grow_value = value; }
            get { return _item_grow_value; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_1
        {
            set { _item_grow_star_1 = value; }
            get { return _item_grow_star_1; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_2
        {
            set { _item_grow_star_2 = value; }
            get { return _item_grow_star_2; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_3
        {
            set { _item_grow_star_3 = value; }
            get { return _item_grow_star_3; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_4
        {
            set { _item_grow_star_4 = value; }
            get { return _item_grow_star_4; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_5
        {
            set { _item_grow_star_5 = value; }
            get { return _item_grow_star_5; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_6
        {
            set { _item_grow_star_6 = value; }
            get { return _item_grow_star_6; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_7
        {
            set { _item_grow_star_7 = value; }
            get { return _item_grow_star_7; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_8
        {
            set { _item_grow_star_8 = value; }
            get { return _item_grow_star_8; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_9
        {
            set { _item_grow_star_9 = value; }
            get { return _item_grow_star_9; }
        }
        /// <summary>
        /// 长期物品标记
        /// </summary>
        public int ITEM_GROW_STAR_10
        {
            set { _item_grow_star_10 = value; }
            get { return _item_grow_star_10; }
        }
        /// <summary>
        /// 通过长期物品确认码
        /// </summary>
        public int ITEM_FROM_LOCK
        {
            set { _item_from_lock = value; }
            get { return _item_from_lock; }
        }
        #endregion Model

    }
    /// <summary>
    /// 表的实体类
    /// </summary>
    [Serializable]
    public class TB_SAFEPASSWORD
    {
        /// <summary>
        /// Only _password and _changepass_date have initializers. The account key and change count
        /// start at 0.
        /// </summary>
        public TB_SAFEPASSWORD()
        { }
        #region Model
        /// <summary>
        /// Same property name as TB_CHARACTER.USER_IDX, so a password record and characters of one
        /// account carry the same int.
        /// </summary>
        private int _user_idx;
        /// <summary>
        /// Starts as the text "0". The setter stores the assigned string exactly as given, and with
        /// [Serializable] that string is part of the object's serialized fields.
        /// </summary>
        private string _password = "0";
        /// <summary>
        /// Takes DateTime.Now at construction in local time, so a new record reads its creation
        /// moment until ChangePass_Date is set.
        /// </summary>
        private DateTime _changepass_date = DateTime.Now;
        /// <summary>
        /// Starts at 0, and nothing in this class increments it. Callers must set the new count
        /// themselves when a change is recorded.
        /// </summary>
        private int _changecount;
        /// <summary>
        /// 账户流水号
        /// </summary>
        public int USER_IDX
        {
            set { _user_idx = value; }
            get { return _user_idx; }
        }
        /// <summary>
        /// 物品保险箱秘密
        /// </summary>
        public string PASSWORD
        {
            set { _password = value; }
            get { return _password; }
        }
        /// <summary>
        /// 支付保险箱密码的日期
        /// </summary>
        public DateTime ChangePass_Date
        {
            set { _changepass_date = value; }
            get { return _changepass_date; }
        }
        /// <summary>
        /// 保险箱密码购买号码
        /// </summary>
        public int ChangeCount
        {
            set { _changecount = value; }
            get { return _changecount; }
        }
        #endregion Model

    }
}
