/*
 * Table-level data access for user, verification-code, token, click, share, user-binding,
 * message-definition, request-definition and log tables. Each method passes either a table name
 * with a key column or parameterized SQL text to DbHelperSQL, and any parameters go in as
 * alternating name and value arguments, so none of these classes holds state of its own. The
 * verification-code class pairs counts over a closed time window with lookups of the newest
 * unused, unexpired code.
 */
using System;

namespace Mimetia.WebFrame.Db.DAL
{
    /// <summary>
    /// 数据访问类:t1_users
    /// </summary>
    public class t1_users
    {
        public Mimetia.WebFrame.Db.Model.t1_users GetModelByUserCode(string userCode)
        {
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.t1_users>("SELECT * FROM dbo.t1_users WHERE UserCode=@UserCode", "@UserCode", userCode);
        }
    }

    /// <summary>
    /// 数据访问类:zjwx00verifyCode
    /// </summary>
    public class zjwx00verifyCode
    {
        public void Add(Mimetia.WebFrame.Db.Model.zjwx00verifyCode model)
        {
            // Add and Update both pass VerifyId as the key column; the msgDef and reqDef classes
            // instead pass null to Insert and their code column only to Update.
            DbHelperSQL.Insert("zjwx00verifyCode", model, "VerifyId");
        }

        public void Update(Mimetia.WebFrame.Db.Model.zjwx00verifyCode model)
        {
            DbHelperSQL.Update("zjwx00verifyCode", model, "VerifyId");
        }

        public int GetRecordCountByUser(string userCode, DateTime startTime, DateTime endTime)
        {
            // Both bounds are inclusive (>= and <=), so with a window of 10:00 to 11:00 a row
            // created at exactly 11:00:00 is counted; Convert.ToInt32 turns the scalar COUNT(1)
            // result into an int.
            return Convert.ToInt32(DbHelperSQL.GetSingle("SELECT COUNT(1) FROM dbo.zjwx00verifyCode WHERE UserCode=@UserCode AND CreateTime>=@startTime AND CreateTime<=@endTime",
                "@UserCode", userCode, "@startTime", startTime, "@endTime", endTime));
        }

        public int GetRecordCountByMobile(string mobile, DateTime startTime, DateTime endTime)
        {
            // Same inclusive window as GetRecordCountByUser, but filtered only by Mobile, so codes
            // sent to one number under any user code are all counted.
            return Convert.ToInt32(DbHelperSQL.GetSingle("SELECT COUNT(1) FROM dbo.zjwx00verifyCode WHERE Mobile=@Mobile AND CreateTime>=@startTime AND CreateTime<=@endTime",
                "@Mobile", mobile, "@startTime", startTime, "@endTime", endTime));
        }

        /// <summary>
        /// 该用户和手机号最新的、未使用且未过期的验证码
        /// </summary>
        public Mimetia.WebFrame.Db.Model.zjwx00verifyCode GetValidModel(string userCode, string mobile)
        {
            // Status 'N' and an ExpireTime later than the server's DateTime.Now select live codes;
            // ordering by CreateTime and then VerifyId, both descending, puts the newest first,
            // and VerifyId breaks ties between codes created at the same instant.
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.zjwx00verifyCode>("SELECT * FROM dbo.zjwx00verifyCode WHERE UserCode=@UserCode AND Mobile=@Mobile AND Status='N' AND ExpireTime>@now ORDER BY CreateTime DESC, VerifyId DESC",
                "@UserCode", userCode, "@Mobile", mobile, "@now", DateTime.Now);
        }

        /// <summary>
        /// 该序列号未使用且未过期的验证码
        /// </summary>
        public Mimetia.WebFrame.Db.Model.zjwx00verifyCode GetValidModel(string serialNo)
        {
            // Applies the same liveness filter and ordering as the overload above, but matches on
            // the serial number alone, without user or mobile.
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.zjwx00verifyCode>("SELECT * FROM dbo.zjwx00verifyCode WHERE serialNo=@serialNo AND Status='N' AND ExpireTime>@now ORDER BY CreateTime DESC, VerifyId DESC",
                "@serialNo", serialNo, "@now", DateTime.Now);
        }
    }

    /// <summary>
    /// 数据访问类:tb_wx_token
    /// </summary>
    public class tb_wx_token
    {
        public Mimetia.WebFrame.Db.Model.tb_wx_token GetModel(string appId)
        {
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.tb_wx_token>("SELECT * FROM dbo.tb_wx_token WHERE app_id=@app_id", "@app_id", appId);
        }
    }

    /// <summary>
    /// 数据访问类:tb_click_info
    /// </summary>
    public class tb_click_info
    {
        public void Add(Mimetia.WebFrame.Db.Model.tb_click_info model)
        {
            DbHelperSQL.Insert("tb_click_info", model, "clickId");
        }
    }

    /// <summary>
    /// 数据访问类:tb_share_info
    /// </summary>
    public class tb_share_info
    {
        public void Add(Mimetia.WebFrame.Db.Model.tb_share_info model)
        {
            DbHelperSQL.Insert("tb_share_info", model, "shareId");
        }
    }

    /// <summary>
    /// 数据访问类:tb_web_token
    /// </summary>
    public class tb_web_token
    {
        public void Add(Mimetia.WebFrame.Db.Model.tb_web_token model)
        {
            DbHelperSQL.Insert("tb_web_token", model, "tokenId");
        }

        public Mimetia.WebFrame.Db.Model.tb_web_token GetModelByToken(string token)
        {
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.tb_web_token>("SELECT * FROM dbo.tb_web_token WHERE token=@token", "@token", token);
        }
    }

    /// <summary>
    /// 数据访问类:tb_wx_user
    /// </summary>
    public class tb_wx_user
    {
        public bool Exists(string idcard, string openid)
        {
            // True only when one row matches both idcard and openid; a row that matches just one
            // of the two values does not count.
            return Convert.ToInt32(DbHelperSQL.GetSingle("SELECT COUNT(1) FROM dbo.tb_wx_user WHERE idcard=@idcard AND openid=@openid", "@idcard", idcard, "@openid", openid)) > 0;
        }

        public void Add(Mimetia.WebFrame.Db.Model.tb_wx_user model)
        {
            DbHelperSQL.Insert("tb_wx_user", model, "id");
        }
    }

    /// <summary>
    /// 数据访问类:zjwx00msgDef
    /// </summary>
    public class zjwx00msgDef
    {
        public Mimetia.WebFrame.Db.Model.zjwx00msgDef GetModel(string msgCode)
        {
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.zjwx00msgDef>("SELECT * FROM dbo.zjwx00msgDef WHERE msgCode=@msgCode", "@msgCode", msgCode);
        }

        public void Add(Mimetia.WebFrame.Db.Model.zjwx00msgDef model)
        {
            // Passes null as the key column to Insert, while Update keys on msgCode.
            DbHelperSQL.Insert("zjwx00msgDef", model, null);
        }

        public void Update(Mimetia.WebFrame.Db.Model.zjwx00msgDef model)
        {
            DbHelperSQL.Update("zjwx00msgDef", model, "msgCode");
        }
    }

    /// <summary>
    /// 数据访问类:zjwx00reqDef
    /// </summary>
    public class zjwx00reqDef
    {
        public Mimetia.WebFrame.Db.Model.zjwx00reqDef GetModel(string reqCode)
        {
            return DbHelperSQL.GetModel<Mimetia.WebFrame.Db.Model.zjwx00reqDef>("SELECT * FROM dbo.zjwx00reqDef WHERE reqCode=@reqCode", "@reqCode", reqCode);
        }

        public void Add(Mimetia.WebFrame.Db.Model.zjwx00reqDef model)
        {
            // Passes null as the key column to Insert, while Update keys on reqCode.
            DbHelperSQL.Insert("zjwx00reqDef", model, null);
        }

        public void Update(Mimetia.WebFrame.Db.Model.zjwx00reqDef model)
        {
            DbHelperSQL.Update("zjwx00reqDef", model, "reqCode");
        }
    }

    /// <summary>
    /// 数据访问类:zjwx00msgLog
    /// </summary>
    public class zjwx00msgLog
    {
        public void Add(Mimetia.WebFrame.Db.Model.zjwx00msgLog model)
        {
            DbHelperSQL.Insert("zjwx00msgLog", model, "msgId");
        }
    }

    /// <summary>
    /// 数据访问类:zjwx00reqLog
    /// </summary>
    public class zjwx00reqLog
    {
        public void Add(Mimetia.WebFrame.Db.Model.zjwx00reqLog model)
        {
            DbHelperSQL.Insert("zjwx00reqLog", model, "reqId");
        }
    }
}
