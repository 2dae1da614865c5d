/* Stand-in for Windows' kernel32 GetSystemDefaultLangID, which Mono does not have: the build
 * compiles it into libkernel32.so beside the exe and App.config maps kernel32.dll to it. It gives
 * the language id of the LANG environment variable. */
#include <stdlib.h>
#include <string.h>

unsigned short GetSystemDefaultLangID(void)
{
	const char *lang = getenv("LANG");
	if (lang != NULL && strncmp(lang, "zh_CN", 5) == 0)
	{
		return 0x0804;
	}
	if (lang != NULL && strncmp(lang, "zh_TW", 5) == 0)
	{
		return 0x0404;
	}
	return 0x0409;
}
