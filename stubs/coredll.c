/*
 * Stand-in for the Windows CE device's core library (coredll.dll), so that the
 * library's DllImport calls run on a desktop under Mono. It answers only the two
 * calls the library makes, from settings:
 *   COREDLL_PLATFORM   platform type text (default "PocketPC"; "SmartPhone" for
 *                      the Smartphone dialogs; any other text is plain Windows CE)
 *   COREDLL_OEMINFO    OEM text (default empty)
 *   COREDLL_LOGPIXELS  logical pixels per inch (default 96)
 * Built by the library's project: gcc -shared -fPIC -o libcoredll.so coredll.c
 */
#include <iconv.h>
#include <stdlib.h>
#include <string.h>

#define SPI_GETPLATFORMTYPE 257
#define SPI_GETOEMINFO      258
#define LOGPIXELSX          88
#define LOGPIXELSY          90

static const char *setting(const char *name, const char *fallback)
{
	const char *value = getenv(name);
	return value != NULL ? value : fallback;
}

/* pvParam is a char buffer of uiParam characters for the platform type, and a
   byte buffer of uiParam bytes that takes UTF-16 text for the OEM info. */
int SystemParametersInfo(unsigned int uiAction, unsigned int uiParam, void *pvParam, unsigned int fWinIni)
{
	if (uiAction == SPI_GETPLATFORMTYPE)
	{
		strncpy((char *)pvParam, setting("COREDLL_PLATFORM", "PocketPC"), uiParam - 1);
		((char *)pvParam)[uiParam - 1] = '\0';
		return 1;
	}
	if (uiAction == SPI_GETOEMINFO)
	{
		char *in = (char *)setting("COREDLL_OEMINFO", "");
		size_t inLeft = strlen(in);
		char *out = (char *)pvParam;
		size_t outLeft = uiParam - 2;	/* keeps a UTF-16 null at the end */
		iconv_t cd = iconv_open("UTF-16LE", "UTF-8");

		memset(pvParam, 0, uiParam);
		if (cd == (iconv_t)-1)
			return 0;
		iconv(cd, &in, &inLeft, &out, &outLeft);
		iconv_close(cd);
		return 1;
	}
	return 0;
}

int GetDeviceCaps(void *hdc, int nIndex)
{
	if (nIndex == LOGPIXELSX || nIndex == LOGPIXELSY)
		return atoi(setting("COREDLL_LOGPIXELS", "96"));
	return 0;
}
