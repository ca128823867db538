/*
 * Pairs one FormField with one FormCheckCommand so the two travel together as a single check
 * entry; the constructor sets both, the properties can replace either later, and no null check is
 * made.
 */
namespace Mimetia.AppFrame.Web.Utility {
    /// <summary>
    /// FormCheckItem 校验字段类
    /// </summary>
    public class FormCheckItem {
        private FormCheckCommand m_Command;
        private FormField m_Field;

        public FormCheckItem(FormField oField, FormCheckCommand oCommand) {
            m_Field = oField;
            m_Command = oCommand;
        }

        /// <summary>
        /// 校验命令
        /// </summary>
		public FormCheckCommand Command {
            get { return m_Command; }
            set { m_Command = value; }
        }

        /// <summary>
        /// 需要校验的字段
        /// </summary>
		public FormField Field {
            get { return m_Field; }
            set { m_Field = value; }
        }
    }
}
