#!/usr/bin/env bash
# 启动命令：安装缺少的软件包、构建，启动 MariaDB、替身服务和网站，直到 Ctrl-C。
. "$(dirname "$0")/services.sh"
install_deps && build || exit 1
trap 'stop_all; exit 0' INT TERM
start_all || { stop_all; exit 1; }
echo "AJAX 接口:   http://127.0.0.1:18080/AjaxCommonIntf.ashx"
echo "消息接口:    http://127.0.0.1:18080/WxMsgIntf.ashx"
echo "网页入口:    http://127.0.0.1:18080/WebInterface.aspx"
echo "访客入口:    http://127.0.0.1:18080/WxWebIntf.ashx"
echo "框架登录:    http://127.0.0.1:18080/AppFrameLogin.aspx?tmpPwd=..."
echo "按 Ctrl-C 停止。"
while true; do sleep 1; done
