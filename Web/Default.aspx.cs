/*
 * Runs a two-step event sign-up page across several databases. On the first submit, Button1_Click
 * checks the account and hashed password against chr_log_info in the member database. It then
 * refuses any account whose propid already has an ActionTable row in the log database, otherwise
 * lists that account's characters from TB_CHARACTER in DropDownList1 and switches from Panel1 to
 * Panel2. On the second submit, Button2_Click repeats the ActionTable check and inserts the chosen
 * character. Outcomes reach the user through ShowMsg, and first-step failures are written to
 * event_info by WriteLog.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;

/// <summary>
///_Default 的類別
///</summary>
public class _Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {

    /// <summary>
    /// Control fields bound by ID to the page markup. Button1_Click reads aaa as the account name
    /// and bbb as the plain password. Panel1 is shown for the login step and Panel2 for the
    /// character step.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.TextBox aaa;
    protected System.Web.UI.WebControls.TextBox bbb;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected System.Web.UI.WebControls.DropDownList DropDownList1;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Panel Panel2;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    ///Profile 屬性。
    ///</summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            // The cast throws if the profile on the context is not a DefaultProfile.
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    ///ApplicationInstance 屬性。
    ///</summary>
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    ///Page_Load 方法。
    ///</summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        // Only the first request sets the start state. On postbacks the panels keep the visibility
        // the click handlers stored in view state.
        if (!IsPostBack)
        {
            //init
            Panel1.Visible = true;
            Panel2.Visible = false;
            
        }

    }
    
    /// <summary>
    ///Button1_Click 方法。
    ///</summary>
    protected void Button1_Click(object sender, System.EventArgs e) {
        try
        {
            // Returning here still runs the outer finally, so ConcurrencyFlgClear runs even for
            // invalid input.
            if (!this.Page.IsValid)
            {
                return;
            }

            Label1.Text = "";

            // Resets to the login panel first, so any early return below leaves the user on the
            // login form.
            Panel1.Visible = true;
            Panel2.Visible = false;
            // Both fields hold the same trimmed account. WriteLog logs under _acctNo and falls
            // back to _oldacctNo if that insert throws.
            _acctNo = aaa.Text.Trim().ToString();
            _oldacctNo = aaa.Text.Trim().ToString();
            // The compared password is the lowercase MD5 hex digest cut down. For example,
            // Substring(8,16) keeps characters 8 to 23 of the 32-character digest, so a
            // 16-character value is matched against id_passwd.
            _acctPWD = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(bbb.Text.Trim().ToString(), "MD5").ToLower().Substring(8,16);

            // A missing or non-numeric Amount setting throws here and is handled by the outer
            // catch as a failed attempt.
            amount = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["Amount"]);


            string sql = "";
            DataTable dtUser = new DataTable();
            DataTable dtChar = new DataTable();
            DataRow dr;

            // Opened in a try/finally instead of a using block, so it is disposed both after a
            // successful lookup and on the early return after a failed login.
            SqlConnection connCenter = new SqlConnection(ConfigurationManager.ConnectionStrings["GameFrom_MHCMEMBER"].ConnectionString);

            try
            {
                connCenter.Open();

                sql = string.Format(@"select * from chr_log_info with(nolock) where id_loginid=@login_name and id_passwd=@password ", _acctNo, _acctPWD);
                SqlCommand cmd = new SqlCommand(sql, connCenter);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@login_name", _acctNo);
                cmd.Parameters.AddWithValue("@password", _acctPWD);
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                SqlCommandBuilder cmdbld = new SqlCommandBuilder(ad);
                ad.Fill(dtUser);
                cmd.Parameters.Clear();
                // Only the first matching row is used. Its propid identifies the account in the
                // log and game databases.
                if (dtUser.Rows.Count > 0)
                {
                    dr = dtUser.Rows[0];
                    // A null propid converts to an empty string, which Int32.Parse rejects; that
                    // exception reaches the outer catch.
                    _old_propid = Int32.Parse(dr["propid"].ToString());                        
                }
                else
                {
                    ShowMsg(Msg.LoginFailed);
                    return;
                }
            }
            finally
            {
                if (connCenter != null)
                {
                    connCenter.Dispose();
                }
            }

            using (SqlConnection connLog = new SqlConnection(ConfigurationManager.ConnectionStrings["MHLOG"].ConnectionString))
            {
                connLog.Open();

                // Any row for this propid means the account has already joined, so the characters
                // are not listed.
                sql = @"select 1 from ActionTable with(nolock) where PROPID= @old_propid";
                SqlCommand cmd = new SqlCommand(sql, connLog);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@old_propid", _old_propid);
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                SqlCommandBuilder cmdbld = new SqlCommandBuilder(ad);
                DataTable dtAction = new DataTable();
                ad.Fill(dtAction);
                cmd.Parameters.Clear();
                if (dtAction.Rows.Count > 0)
                {
                    // ShowMsg(Msg.OtherInfo) displays sessionMsg, so the text must be assigned
                    // before the call.
                    sessionMsg = "該帳戶已經參加過活動！無法再次參加！" ;
                    ShowMsg(Msg.OtherInfo);
                    return;
                }
            }

            using (SqlConnection connWeb = new SqlConnection(ConfigurationManager.ConnectionStrings["GameFrom_MHGAME"].ConnectionString))
            {
                connWeb.Open();
                SqlCommand cmd = new SqlCommand("", connWeb);
                cmd.Parameters.AddWithValue("@old_propid", _old_propid);
                // STR pads each number to width 10, and LTRIM removes only the leading spaces. For
                // example, USER_IDX 42 and CHARACTER_IDX 7 give "42|" followed by nine spaces and
                // "7". Characters with CHARACTER_STANDINDEX 5 are left out.
                sql = "select ltrim(str(USER_IDX)+'|'+str(CHARACTER_IDX)) as a,CHARACTER_NAME from TB_CHARACTER with(nolock) where USER_IDX= @old_propid and CHARACTER_STANDINDEX <>5  order by Character_Idx asc";
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                SqlDataAdapter ad = new SqlDataAdapter(cmd);
                SqlCommandBuilder cmdbld = new SqlCommandBuilder(ad);
                ad.Fill(dtChar);
                // An account with no rows here, including one whose characters all have
                // CHARACTER_STANDINDEX 5, gets the NoCharacter message.
                if (dtChar.Rows.Count > 0)
                {
                    foreach (DataRow dr1 in dtChar.Rows)
                    {
                        // Names are rewritten in the DataTable before binding, so the list shows
                        // the converted text and Button2_Click later stores that same text.
                        dr1["CHARACTER_NAME"] = ConvertBig5ToUTF8(dr1["CHARACTER_NAME"].ToString());
                    }
                    DropDownList1.Items.Clear();
                    DropDownList1.DataSource = dtChar;
                    // Button2_Click splits this value on '|' to recover the propid and the
                    // character index.
                    DropDownList1.DataValueField = "a";
                    DropDownList1.DataTextField = "CHARACTER_NAME";
                    DropDownList1.DataBind();                    
                    
                    // The panels switch to the character step only when at least one character was
                    // bound.
                    Panel1.Visible = false;
                    Panel2.Visible = true;
                }
                else
                {
                    ShowMsg(Msg.NoCharacter);
                    return;
                }

                return;

            }
            
        }
        catch (Exception ex)
        {
            // The transaction is rolled back only when one is set. _ex keeps the first recorded
            // message instead of being overwritten by this exception.
            if (_sqlTransactionGame != null)
            {
                _sqlTransactionGame.Rollback();
            }

            if (this._ex.Equals(string.Empty))
            {
                this._ex = ex.Message;
            }

            // The order is to log the error, then delete any inserted member rows, then show the
            // retry message. An exception from WriteLog would skip the last two steps, but the
            // finally still runs.
            this.WriteLog();
            this.RollbackWebInfo();
            ShowMsg(Msg.FailedAndTryAgain);

        }

        finally
        {
            // Runs on every exit from the try, including the early returns after validation,
            // login, participation and character checks.
            this.ConcurrencyFlgClear();

            if (connectionWeb != null)
            {
                connectionWeb.Dispose();
                connectionWeb.Close();
            }

            if (connectionGame != null)
            {
                connectionGame.Dispose();
                connectionGame.Close();
            }

            // Set to null after disposal so no later check treats the transaction as live.
            if (_sqlTransactionGame != null)
            {
                _sqlTransactionGame.Dispose();
                _sqlTransactionGame = null;
            }

            this.Dispose();

        }

    }

    #region helper method

    /// <summary>
    /// Writes _info and _ex for _acctNo to event_info with the server time. An empty _info becomes
    /// a default summary, and _ex is cut to 1000 characters. If that insert throws, a second insert
    /// under _oldacctNo with an empty detail is tried. Any exception from that second insert
    /// propagates to the caller.
    /// </summary>
    private void WriteLog()
    {
        using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["MHLOG"].ConnectionString))
        {
            conn.Open();
            if (_info == "")
            {
                _info = "未知錯誤";
            }
            if (_ex.Length > 1000)
            {
                _ex = _ex.Substring(0, 1000);
            }
            // The values are positional, so they must match the column order of event_info. Only
            // the parameters carry the data.
            SqlCommand cmd = new SqlCommand(string.Format(@"insert into event_info values(@acctNo_new,@info,@ex,getdate())",_oldacctNo,_info,_ex), conn);
            cmd.Parameters.AddWithValue("@acctNo_new", this._acctNo);
            cmd.Parameters.AddWithValue("@info", _info);
            cmd.Parameters.AddWithValue("@ex", _ex);
            cmd.CommandType = CommandType.Text;
            try
            {
                cmd.ExecuteNonQuery();

            }
            catch 
            {
                cmd = new SqlCommand(@"insert into event_info values(@acctNo_old,@info,'',getdate())", conn);
                cmd.Parameters.AddWithValue("@acctNo_old", _oldacctNo);
                cmd.Parameters.AddWithValue("@info", _info);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

            }
        }
    }
          

    /// <summary>
    /// 如果转账中断导致失败，需要删除以前插入的数据
    /// </summary>
    private void RollbackWebInfo()
    {
        // 没有插入过数据 (_propid 未赋值) 时无需删除
        if (_propid == 0)
        {
            return;
        }
        // Uses the GameTo_MHCMEMBER connection, not the GameFrom one read at login. Every
        // chr_log_info row with that propid is deleted.
        using (SqlConnection connectionWeb = new SqlConnection(ConfigurationManager.ConnectionStrings["GameTo_MHCMEMBER"].ConnectionString))
        {
            connectionWeb.Open();
            SqlCommand cmd = new SqlCommand(@"delete from chr_log_info where propid=@propid", connectionWeb);
            cmd.Parameters.AddWithValue("@propid", _propid);
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }
    }

    private void ConcurrencyFlgClear()
    {
        // needClearFLg starts true, so the reset runs unless something clears the field first.
        if (needClearFLg)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["MHLOG"].ConnectionString))
            {
                conn.Open();

                // DATEDIFF in days equals 0 for rows whose createtime falls on the server's
                // current calendar day. All such rows are reset, not only rows for this account.
                SqlCommand cmd = new SqlCommand(@"UPDATE concurrency_info SET flg = 0 where datediff(d,createtime,getdate())=0 ;", conn);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

            }
        }
    }
    #endregion


    /// <summary>
    /// Each value selects one label text in ShowMsg. OtherInfo has no text of its own and shows
    /// sessionMsg instead.
    /// </summary>
    private enum Msg
    {
        FailedAndTryAgain,
        Succeed,
        LoginFailed,
        CompletedAlready,
        ValidationFailed,
        /// <summary>
        /// 没有角色
        /// </summary>
        NoCharacter,
        Wait,
        OtherInfo
    }

    private string _sql = String.Empty;
    private string _acctNo = String.Empty;
    private string _oldacctNo = String.Empty;
    private string _acctPWD = String.Empty;

    /// <summary>
    /// 错误信息概要
    /// </summary>
    private string _info = String.Empty;

    /// <summary>
    /// 错误详细信息
    /// </summary>
    private string _ex = String.Empty;

    private string old_Character_Idx = string.Empty;
    private string old_Character_Idx_list = string.Empty;
    private string new_Character_Idx = string.Empty;
    private string old_ITEM_DBIDX = string.Empty;
    private string old_ITEM_DBIDX_list = String.Empty;
    private string new_ITEM_DBIDX = string.Empty;


    private string old_ITEM_DBIDX_list_2 = string.Empty;
    private string old_TITAN_DBIDX = string.Empty;
    private string new_TITAN_DBIDX = string.Empty;

    private Dictionary<string, string> dic_Character_Idx = new Dictionary<string, string>();
    private Dictionary<string, string> dic_ITEM_DBIDX = new Dictionary<string, string>();
    private Dictionary<string, string> dic_TITAN_DBIDX = new Dictionary<string, string>();


    /// <summary>
    /// When set, these are released in Button1_Click's catch and finally.
    /// </summary>
    private SqlTransaction _sqlTransactionGame = null;
    private SqlConnection connectionWeb;
    private SqlConnection connectionGame;

    /// <summary>
    /// _old_propid is the account id read at login. _propid is checked by RollbackWebInfo, which
    /// does nothing while it is 0.
    /// </summary>
    private int _old_propid;
    private int _propid;

    /// <summary>
    /// This is the free text shown for Msg.OtherInfo. Callers set it just before calling ShowMsg.
    /// </summary>
    private string sessionMsg = String.Empty;
    private int amount;
    private string timeCost = string.Empty;

    private bool needClearFLg = true;
    
    
    /// <summary>
    ///ConvertBig5ToUTF8 方法。
    ///</summary>
    public static string ConvertBig5ToUTF8(string source)
    {
        // Turns the string back into bytes with the process's default code page, then decodes
        // those bytes as Big5. The result therefore depends on that server setting matching how
        // the name text was first read.
        byte[] bytes = Encoding.Default.GetBytes(source);
        Decoder decoder = Encoding.GetEncoding("BIG5").GetDecoder();
        // Counting first sizes the char array exactly, so GetChars fills it without leftover
        // slots.
        int charCount = decoder.GetCharCount(bytes, 0, bytes.Length);
        char[] chars = new char[charCount];
        decoder.GetChars(bytes, 0, bytes.Length, chars, 0);
        return new String(chars);
    }
    
    /// <summary>
    ///Button3_Click 方法。
    ///</summary>
    protected void Button3_Click(object sender, System.EventArgs e) {

    }
    
    /// <summary>
    ///Button2_Click 方法。
    ///</summary>
    protected void Button2_Click(object sender, System.EventArgs e) {
        // The character panel stays shown while the check runs. Every path below that finishes
        // switches back to the login panel.
        Panel1.Visible = false;
        Panel2.Visible = true;
        
        using (SqlConnection connLog = new SqlConnection(ConfigurationManager.ConnectionStrings["MHLOG"].ConnectionString))
        {
            // Each value comes from the "a" column, so str[0] is the propid and str[1] is the
            // padded character index. The stored name is the list item's displayed, already
            // converted text.
            string[] str = DropDownList1.SelectedItem.Value.Split('|');
            if (str.Length > 0)
            {
                connLog.Open();
                SqlCommand check = new SqlCommand(@"select 1 from ActionTable with(nolock) where PROPID=@0", connLog);
                check.Parameters.AddWithValue("@0", str[0]);
                // Repeats the ActionTable check from Button1_Click for the submitted propid.
                // ExecuteScalar returns null when no row matches.
                if (check.ExecuteScalar() != null)
                {
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    sessionMsg = "該帳戶已經參加過活動！無法再次參加！";
                    ShowMsg(Msg.OtherInfo);
                    return;
                }
                // Inserts propid, character index, character name and server time by position.
                SqlCommand cmd = new SqlCommand(string.Format(@"insert into ActionTable values(@0,@1,@2,getdate())",""), connLog);
                cmd.CommandType = CommandType.Text;

                cmd.Parameters.AddWithValue("@0", str[0]);
                cmd.Parameters.AddWithValue("@1", str[1]);
                cmd.Parameters.AddWithValue("@2", DropDownList1.SelectedItem.Text);

                cmd.ExecuteNonQuery();
            }

        }
        // This point is reached after a successful insert, so the success text is shown through
        // sessionMsg.
        Panel1.Visible = true;
        Panel2.Visible = false;
        sessionMsg = "參加活動成功！";
        ShowMsg(Msg.OtherInfo);
        
    }
    
    /// <summary>
    /// Builds a readable duration from whole days, hours, minutes and seconds, skipping zero parts.
    /// For example, 1 day, 2 hours, 0 minutes and 5 seconds gives "1天2小時5秒". Equal or reversed
    /// times give an empty string, and milliseconds are dropped.
    /// </summary>
    protected string GetTimeSpan(DateTime startTime, DateTime endTime)
    {
        string result = string.Empty;
        TimeSpan ts = endTime - startTime;

        if (ts.Days > 0)
        {
            result = result + ts.Days.ToString() + "天";
        }
        if (ts.Hours > 0)
        {
            result = result + ts.Hours.ToString() + "小時";
        }
        if (ts.Minutes > 0)
        {
            result = result + ts.Minutes.ToString() + "分鐘";
        }
        if (ts.Seconds > 0)
        {
            result = result + ts.Seconds.ToString() + "秒";
        }

        return result;
    }

    
    /// <summary>
    /// Maps a Msg value to HTML text for Label1.
    /// </summary>
    private void ShowMsg(Msg msg)
    {
        string txt = string.Empty;

        switch (msg)
        {
            case Msg.FailedAndTryAgain:
                {
                    txt = "<b>轉區失敗，請再來一次！</b>";
                } break;
            case Msg.Succeed:
                {
                    txt = string.Format("<b>轉區成功！");
                } break;
            case Msg.LoginFailed:
                {
                    txt = "<b>請核對帳戶密碼！</b>";
                } break;
            case Msg.CompletedAlready:
                {
                    txt = "<b>該用戶已經完成過轉區</b>";
                } break;
            case Msg.ValidationFailed:
                {
                    txt = "<b>驗證碼錯誤！</b>";
                } break;
            case Msg.NoCharacter:
                {
                    txt = "<b>轉區成功，但帳戶無角色！</b>";
                } break;
            case Msg.Wait:
                {
                    txt = "<b>請稍等再操作，前面有玩家正在轉區！</b>";
                } break;
            case Msg.OtherInfo:
                {
                    txt = sessionMsg;
                } break;

        }

        // Only non-empty text replaces Label1. OtherInfo with an empty sessionMsg leaves the
        // previous label text in place.
        if (txt != "")
        {
            Label1.Text = txt;
        }

    }
}
