#!/bin/bash
# Builds the program and the tests, runs the tests under Mono (needs an X display, e.g. Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/TelreNor.Tests/TelreNor.Tests.csproj -nologo -v q
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
MONO_IOMAP=all mono "$RUNNER" tests/TelreNor.Tests/bin/Debug/net48/TelreNor.Tests.dll -noshadow -parallel none -xml /tmp/telrenor-tests.xml
RC=$?
set -e
python3 -c "
import xml.etree.ElementTree as E
a=E.parse('/tmp/telrenor-tests.xml').getroot().find('assembly')
print(f\"{a.get('passed')} passed, {int(a.get('failed'))+int(a.get('errors'))} failed, {a.get('skipped')} skipped\")"
exit $RC
