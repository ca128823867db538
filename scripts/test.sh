#!/usr/bin/env bash
# 测试命令：安装缺少的软件包、构建，以空数据库启动 MariaDB、替身服务和网站，运行全部测试后停止。
. "$(dirname "$0")/services.sh"
install_deps && build || exit 1
trap stop_all EXIT
rm -rf "$RUN/db" "$RUN/files"
start_all || { tail -20 "$RUN"/*.log "$RUN"/db.err 2>/dev/null; exit 1; }
dotnet test "$ROOT/tests/Backend.Tests.csproj" --no-build 2>&1 | tee "$RUN/test.log"
rc=${PIPESTATUS[0]}
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$RUN/test.log" | tail -1
exit $rc
