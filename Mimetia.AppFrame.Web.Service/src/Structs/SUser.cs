/*
 * Holds a user's identity, organisation placement and the page URL they are visiting as string
 * properties. Each property is backed by a private field, with no validation or conversion.
 */
using System;

namespace Mimetia.AppFrame.Web.Service.Structs
{
    /// <summary>
    /// Every property is a plain get/set over its field, so unset values stay null and any string,
    /// including empty, is stored as given.
    /// </summary>
    public class SUser
    {
        /// <summary>
        /// The temp and app GUIDs are kept as strings rather than Guid values, so no format is
        /// enforced.
        /// </summary>
        string _userId, _userCode, _userTempGuid, _userAppGuid, _userName;
        string _branchNo, _branchName;
        string _functionUrl;//用户访问页面URL
        /// <summary>
        /// Department, post and user type codes are strings, so codes such as "007" keep their
        /// leading zeros.
        /// </summary>
        string _deptNo, _deptName, _postNo, _userType;
        string _postName;//职位
        string _lineName;//归属
        /// <summary>
        /// Branch level is text, so comparing levels numerically needs parsing by the caller.
        /// </summary>
        string _branchLevel;//机构等级
        public String userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public String userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
        public String userTempGuid
        {
            get { return _userTempGuid; }
            set { _userTempGuid = value; }
        }
        public String userAppGuid
        {
            get { return _userAppGuid; }
            set { _userAppGuid = value; }
        }
        public String userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public String branchNo
        {
            get { return _branchNo; }
            set { _branchNo = value; }
        }
        public String branchName
        {
            get { return _branchName; }
            set { _branchName = value; }
        }
        /// <summary>
        /// The URL is only stored here; this class neither builds nor checks it.
        /// </summary>
        public String functionUrl
        {
            get { return _functionUrl; }
            set { _functionUrl = value; }
        }
        public String deptNo
        {
            get { return _deptNo; }
            set { _deptNo = value; }
        }
        public String deptName
        {
            get { return _deptName; }
            set { _deptName = value; }
        }
        public String postNo
        {
            get { return _postNo; }
            set { _postNo = value; }
        }
        public String userType
        {
            get { return _userType; }
            set { _userType = value; }
        }
        public String postName
        {
            get { return _postName; }
            set { _postName = value; }
        }
        public String lineName
        {
            get { return _lineName; }
            set { _lineName = value; }
        }
        public String branchLevel
        {
            get { return _branchLevel; }
            set { _branchLevel = value; }
        }
    }
}
