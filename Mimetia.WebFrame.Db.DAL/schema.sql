-- 数据库结构（MariaDB 语法）：库名为 dbo，使 dbo.表名 可以解析
CREATE DATABASE IF NOT EXISTS dbo DEFAULT CHARACTER SET utf8mb4;
USE dbo;

CREATE TABLE IF NOT EXISTS t1_users (
  userId INT AUTO_INCREMENT PRIMARY KEY, UserCode VARCHAR(50), Name VARCHAR(100), UserType VARCHAR(10),
  Status VARCHAR(10), OpenDate DATETIME, EndDate DATETIME, Password VARCHAR(100), relId INT,
  EMail VARCHAR(100), Mobile VARCHAR(50), ConnectTel VARCHAR(50), CertId VARCHAR(50), Sex VARCHAR(10),
  ActivateTime DATETIME, LockToTime DATETIME, BranchNo VARCHAR(50), UpdateTime DATETIME, tryTimes INT);

CREATE TABLE IF NOT EXISTS zjwx00verifyCode (
  VerifyId INT AUTO_INCREMENT PRIMARY KEY, UserCode VARCHAR(100), Mobile VARCHAR(50), VerifyCode VARCHAR(20),
  CreateTime DATETIME, ExpireTime DATETIME, Status VARCHAR(10), TryTimes INT, serialNo VARCHAR(100));

CREATE TABLE IF NOT EXISTS tb_wx_token (
  app_id VARCHAR(100) PRIMARY KEY, access_token VARCHAR(500), js_ticket VARCHAR(500), update_time DATETIME);

CREATE TABLE IF NOT EXISTS tb_click_info (
  clickId INT AUTO_INCREMENT PRIMARY KEY, itemId INT, userCode VARCHAR(100), openId VARCHAR(100),
  createTime DATETIME, fromOpenId VARCHAR(100));

CREATE TABLE IF NOT EXISTS tb_share_info (
  shareId INT AUTO_INCREMENT PRIMARY KEY, itemId INT, userCode VARCHAR(100), openId VARCHAR(100),
  shareType VARCHAR(50), createTime DATETIME);

CREATE TABLE IF NOT EXISTS tb_web_token (
  tokenId INT AUTO_INCREMENT PRIMARY KEY, token VARCHAR(100), userCode VARCHAR(100), mobile VARCHAR(50),
  name VARCHAR(100), OpenId VARCHAR(100), isSub VARCHAR(10), neekName VARCHAR(100), headImg VARCHAR(500),
  timestamp VARCHAR(50), appId VARCHAR(100), nonceStr VARCHAR(100), signature VARCHAR(100),
  fromToken VARCHAR(100), CreateTime DATETIME, itemId VARCHAR(50));

CREATE TABLE IF NOT EXISTS tb_wx_user (
  id INT AUTO_INCREMENT PRIMARY KEY, openid VARCHAR(100), mobile VARCHAR(50), idcard VARCHAR(50),
  name VARCHAR(100), add_time INT, update_time INT, del INT, status INT, gender VARCHAR(10),
  idtype VARCHAR(10), birth VARCHAR(20));

CREATE TABLE IF NOT EXISTS zjwx00msgDef (msgCode VARCHAR(100) PRIMARY KEY, name VARCHAR(200));

CREATE TABLE IF NOT EXISTS zjwx00msgLog (
  msgId INT AUTO_INCREMENT PRIMARY KEY, userCode VARCHAR(100), msgCode VARCHAR(100), sendDate DATETIME);

CREATE TABLE IF NOT EXISTS zjwx00reqDef (reqCode VARCHAR(100) PRIMARY KEY, name VARCHAR(200));

CREATE TABLE IF NOT EXISTS zjwx00reqLog (
  reqId INT AUTO_INCREMENT PRIMARY KEY, userCode VARCHAR(100), reqCode VARCHAR(100), sendDate DATETIME);

CREATE TABLE IF NOT EXISTS cm01_templetDefine (templetId INT PRIMARY KEY, templetHtmlCssJs TEXT);

CREATE TABLE IF NOT EXISTS cm01_mainPageDefine (pageId INT PRIMARY KEY, templetId INT);

-- 虚拟奖励活动（申请码100400、100401使用的存储过程）
CREATE TABLE IF NOT EXISTS tb_virtual_award (activityId VARCHAR(50), awardName VARCHAR(100));

CREATE TABLE IF NOT EXISTS tb_virtual_award_user (activityId VARCHAR(50), openId VARCHAR(100));

DELIMITER //
-- 活动是否定义了虚拟奖励
CREATE OR REPLACE PROCEDURE p_virtual_award_define(IN activityId VARCHAR(50), IN token VARCHAR(100), IN userToken VARCHAR(100), IN branchNo VARCHAR(50))
BEGIN
  SELECT a.activityId, a.awardName FROM tb_virtual_award a WHERE a.activityId = activityId;
END //
-- 令牌对应的用户是否有奖励
CREATE OR REPLACE PROCEDURE p_virtual_award_info(IN activityId VARCHAR(50), IN token VARCHAR(100), IN userToken VARCHAR(100), IN branchNo VARCHAR(50))
BEGIN
  SELECT u.activityId, u.openId FROM tb_virtual_award_user u JOIN tb_web_token t ON t.OpenId = u.openId
   WHERE u.activityId = activityId AND t.token = token;
END //
DELIMITER ;
