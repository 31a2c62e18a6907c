# `make test` builds the program, the stand-ins and the tests, then runs the tests under Xvfb.
# `make run` builds and starts the program against the stand-in valve controller.
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

.PHONY: build test run

build:
	dotnet build tests/VC3PLUS.Tests.csproj

test: build
	xvfb-run -a -s "-screen 0 1400x900x24" mono $(XUNIT) tests/bin/Debug/net48/VC3PLUS.Tests.dll -noshadow

run:
	dotnet build src/VC3PLUS.csproj
	CYUSB_STANDIN=1 mono src/bin/Debug/net48/VC3PLUS.exe
