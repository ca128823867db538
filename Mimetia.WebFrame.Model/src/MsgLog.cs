/*
 * Records each processed command for usage tracking. Save inserts one log row with the user,
 * message code and current time, then UpdateLogDef keeps the definition table's name for that code
 * in step with the command's Name.
 */
using System;
using Mimetia.WebFrame.Db.DAL;
using Mimetia.WebFrame.Db.Model;

namespace Mimetia.WebFrame.Model
{
    /// <summary>
    /// Stores one usage record per processed command.
    /// </summary>
    internal class MsgLog
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 消息摘要
        /// </summary>
        public string MsgCode { get; set; }

        /// <summary>
        /// 消息名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 增加日志
        /// </summary>
        internal void Save()
        {
            Mimetia.WebFrame.Db.DAL.zjwx00msgLog dal = new Mimetia.WebFrame.Db.DAL.zjwx00msgLog();
            Mimetia.WebFrame.Db.Model.zjwx00msgLog model = new Mimetia.WebFrame.Db.Model.zjwx00msgLog();
            model.userCode = this.UserCode;
            model.msgCode = this.MsgCode;
            // The send date is the server's local time when Save runs.
            model.sendDate = DateTime.Now;
            dal.Add(model);
            // The definition table is touched only after the usage row is added, so if Add throws,
            // the definition is left as it was.
            UpdateLogDef();
        }

        // 更新日志定义表
        private void UpdateLogDef()
        {
            var dalDef = new Mimetia.WebFrame.Db.DAL.zjwx00msgDef();
            Mimetia.WebFrame.Db.Model.zjwx00msgDef model = dalDef.GetModel(this.MsgCode);
            // A null result means this code has no definition row yet, so one is created with the
            // current name.
            if (model == null)
            {
                model = new Mimetia.WebFrame.Db.Model.zjwx00msgDef();
                model.msgCode = this.MsgCode;
                model.name = this.Name;
                dalDef.Add(model);
            }
            else
            {
                // An unchanged name skips the write.
                if (model.name == this.Name) return;
                // 更新
                model.name = this.Name;
                dalDef.Update(model);
            }
        }
    }
}
