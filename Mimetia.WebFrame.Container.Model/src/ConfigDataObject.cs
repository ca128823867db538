/*
 * Holds user, clerk and customer profile strings plus an H5 start link, and renders the profile
 * values as a flat JSON object that maps strings to strings. ToString fills a dictionary by
 * checking each profile property in turn and adding a key only when that property is not null. It
 * then hands the dictionary to Json.NET. Url is never written to that JSON, so it is carried only
 * as a property.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Mimetia.WebFrame.Container.Model
{
    public class ConfigDataObject
    {
        public string UserCode { get; set; }
        public string Name { get; set; }
        public string BranchNo { get; set; }
        public string Mobile { get; set; }
        public string IdType { get; set; }
        public string IdNo { get; set; }
        public string Sex { get; set; }
        public string Birth { get; set; }
        public string OpenId { get; set; }
        public string UserType { get; set; }
        public string Channel { get; set; }
        public string Dept { get; set; }
        public string Post { get; set; }
        public string Rank { get; set; }
        public string ClerkCode { get; set; }
        public string ClerkName { get; set; }
        public string ClerkMobile { get; set; }
        public string CustNickName { get; set; }
        public string CustHeadImg { get; set; }
        public string CustIsSub { get; set; }
        /// <summary>
        /// H5启动事件链接
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Only null is dropped. Empty strings are kept as keys with the value "". With every
        /// property null the result is {}. For example, UserCode "u1" and Mobile "138" set with the
        /// rest null gives an object with just the keys UserCode and Mobile.
        /// </summary>
        public override string ToString()
        {
            // Each key is added at most once, so Add never meets a duplicate. The key names match
            // the property names exactly, and these are the names that readers of the JSON see.
            Dictionary<string, string> paramList = new Dictionary<string, string>();
            if (this.UserCode != null)
            {
                paramList.Add("UserCode", this.UserCode);
            }
            if (this.Name != null)
            {
                paramList.Add("Name", this.Name);
            }
            if (this.BranchNo != null)
            {
                paramList.Add("BranchNo", this.BranchNo);
            }
            if (this.Mobile != null)
            {
                paramList.Add("Mobile", this.Mobile);
            }
            if (this.IdType != null)
            {
                paramList.Add("IdType", this.IdType);
            }
            if (this.IdNo != null)
            {
                paramList.Add("IdNo", this.IdNo);
            }
            if (this.Sex != null)
            {
                paramList.Add("Sex", this.Sex);
            }
            if (this.Birth != null)
            {
                paramList.Add("Birth", this.Birth);
            }
            if (this.OpenId != null)
            {
                paramList.Add("OpenId", this.OpenId);
            }
            if (this.UserType != null)
            {
                paramList.Add("UserType", this.UserType);
            }
            if (this.Channel != null)
            {
                paramList.Add("Channel", this.Channel);
            }
            if (this.Dept != null)
            {
                paramList.Add("Dept", this.Dept);
            }
            if (this.Post != null)
            {
                paramList.Add("Post", this.Post);
            }
            if (this.Rank != null)
            {
                paramList.Add("Rank", this.Rank);
            }
            if (this.ClerkCode != null)
            {
                paramList.Add("ClerkCode", this.ClerkCode);
            }
            if (this.ClerkName != null)
            {
                paramList.Add("ClerkName", this.ClerkName);
            }
            if (this.ClerkMobile != null)
            {
                paramList.Add("ClerkMobile", this.ClerkMobile);
            }
            if (this.CustNickName != null)
            {
                paramList.Add("CustNickName", this.CustNickName);
            }
            if (this.CustHeadImg != null)
            {
                paramList.Add("CustHeadImg", this.CustHeadImg);
            }
            if (this.CustIsSub != null)
            {
                paramList.Add("CustIsSub", this.CustIsSub);
            }
            // Uses Json.NET defaults, so the values are escaped as JSON strings and the output is
            // one unindented line.
            return JsonConvert.SerializeObject(paramList);

        }
    }
}
