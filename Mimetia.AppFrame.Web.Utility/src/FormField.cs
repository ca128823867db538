/*
 * Holds one form field's name and value plus optional comparison, max/min, length and InValue
 * settings, all kept as raw strings. Nothing here parses, converts or checks them, so any meaning
 * is applied by whatever code reads them.
 */
namespace Mimetia.AppFrame.Web.Utility {
    /// <summary>
    /// FormField 字段类，包含需要校验的字段信息
    /// </summary>
    public class FormField {
        private string m_CompareName;
        private string m_CompareValue;
        private string m_MaxValue;
        private string m_MinValue;
        private string m_Name;
        private string m_Value;
        private string m_ValueMaxLen;
        private string m_ValueMinLen;
        private string m_InValue;

        /// <summary>
        /// Leaves every field null until the properties set them.
        /// </summary>
        public FormField() { }

        /// <summary>
        /// Only the name and value are set; the compare, limit and InValue fields stay null.
        /// </summary>
        public FormField(string strName, string strValue) {
            m_Name = strName;
            m_Value = strValue;
        }

        /// <summary>
        /// Sets the name, value and compare pair; the limit and InValue fields stay null.
        /// </summary>
        public FormField(string strName, string strValue, string strCompareName,
                        string strCompareValue) {
            m_Name = strName;
            m_Value = strValue;
            m_CompareName = strCompareName;
            m_CompareValue = strCompareValue;
        }

		
		public string CompareName {
            get { return m_CompareName; }
            set { m_CompareName = value; }
        }
		
		public string CompareValue {
            get { return m_CompareValue; }
            set { m_CompareValue = value; }
        }
        
		public string InValue {
            get { return m_InValue; }
            set { m_InValue = value; }
        }
		
		public string MaxValue {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }
		
		public string MinValue {
            get { return m_MinValue; }
            set { m_MinValue = value; }
        }
		
		public string Name {
            get { return m_Name; }
            set { m_Name = value; }
        }
		
		public string Value {
            get { return m_Value; }
            set { m_Value = value; }
        }
		
		public string ValueMaxLen {
            get { return m_ValueMaxLen; }
            set { m_ValueMaxLen = value; }
        }
		
		public string ValueMinLen {
            get { return m_ValueMinLen; }
            set { m_ValueMinLen = value; }
        }
    }
}
