# Builds everything the repository holds, then runs the tests under Mono: make test
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe
STUB = stubs/bin/libole32.so

test: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs/bin mono $(XUNIT) tests/AVRCPSupportLib.Tests/bin/Debug/net48/AVRCPSupportLib.Tests.dll

build: $(STUB)
	dotnet build tests/AVRCPSupportLib.Tests
	dotnet build example/AVRCPExample

$(STUB): stubs/avrcp_stub.c
	mkdir -p stubs/bin
	gcc -shared -fPIC -Wall -Wextra -o $@ $<

.PHONY: test build
