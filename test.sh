#!/usr/bin/env bash
# 构建并运行测试（Mono + Xvfb），最后一行打印 "N passed, N failed"
set -eo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
dotnet build example/Example.csproj -nologo -v q
dotnet build tests/ZenviNo.Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" mono xunit.console.exe ZenviNo.Tests.exe -noappdomain | tee xunit.log
set -e
summary=$(grep -E "Total: [0-9]+" xunit.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
# 结果取自运行器的汇总行：Mono 在进程结束时终结 WinForms 控件（ToolStripTextBox）会抛出 GDI+ 异常，
# 使运行器的退出码非零，而测试本身已全部跑完。
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ "${total:-0}" -gt 0 ] && [ "$((${failed:-0} + ${errors:-0}))" -eq 0 ]
