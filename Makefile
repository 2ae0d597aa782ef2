PRELOAD = env LD_PRELOAD=$(CURDIR)/stubs/modem_lines.so

all: stubs/modem_lines.so
	xbuild /nologo /verbosity:minimal tests/Light_Controller_2.Tests.csproj

stubs/modem_lines.so: stubs/modem_lines.c
	gcc -shared -fPIC -o $@ $< -ldl

test: all
	cd tests/bin && xvfb-run -a $(PRELOAD) nunit-console -nologo -noshadow Light_Controller_2.Tests.dll

run: all
	cd src/bin && { python3 ../../stubs/light_board.py COM4 & board=$$!; \
	$(PRELOAD) mono Light_Controller_2.exe; kill $$board; }

.PHONY: all test run
