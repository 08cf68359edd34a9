/*
 * Stand-in for the Windows shell (user32.dll, shell32.dll), which these machines lack.
 * SystemParametersInfoA(SPI_SETDESKWALLPAPER) writes the wallpaper's path into the file
 * $WINSTUB_DIR/desktop ("" means none); SHFileOperationA(FO_DELETE) moves each file of its
 * double-null-terminated list into the folder $WINSTUB_DIR/RecycleBin. WINSTUB_DIR defaults to
 * $HOME/.winstub. Built by stubs/env.sh; Mono reaches it through a dllmap.
 */
#include <errno.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define SPI_SETDESKWALLPAPER 20
#define FO_DELETE 3

static void stub_path(char *out, size_t size, const char *name)
{
	const char *dir = getenv("WINSTUB_DIR");
	if (dir != NULL)
		snprintf(out, size, "%s/%s", dir, name);
	else
		snprintf(out, size, "%s/.winstub/%s", getenv("HOME"), name);
}

int SystemParametersInfoA(unsigned int action, unsigned int param, const char *value, unsigned int flags)
{
	char path[4096];
	FILE *file;
	if (action != SPI_SETDESKWALLPAPER)
		return 0;
	stub_path(path, sizeof path, "desktop");
	file = fopen(path, "w");
	if (file == NULL)
		return 0;
	fputs(value, file);
	fclose(file);
	return 1;
}

/* Laid out as Windows lays it out: packed to one byte in 32-bit processes only. */
#ifndef __LP64__
#pragma pack(push, 1)
#endif
typedef struct {
	void *hwnd;
	unsigned int wFunc;
	const char *pFrom;
	const char *pTo;
	short fFlags;
	int fAnyOperationsAborted;
	void *hNameMappings;
	const char *lpszProgressTitle;
} SHFILEOPSTRUCTA;
#ifndef __LP64__
#pragma pack(pop)
#endif

/* Moves one file; across file systems by copying and removing it. */
static int move_file(const char *from, const char *to)
{
	char buffer[65536];
	size_t count;
	FILE *in, *out;
	if (rename(from, to) == 0)
		return 0;
	if (errno != EXDEV)
		return -1;
	in = fopen(from, "rb");
	out = in != NULL ? fopen(to, "wb") : NULL;
	if (out == NULL) {
		if (in != NULL)
			fclose(in);
		return -1;
	}
	while ((count = fread(buffer, 1, sizeof buffer, in)) > 0)
		fwrite(buffer, 1, count, out);
	fclose(in);
	if (fclose(out) != 0)
		return -1;
	return unlink(from);
}

int SHFileOperationA(SHFILEOPSTRUCTA *op)
{
	char bin[4096], to[8192], name[4096];
	const char *file;
	if (op->wFunc != FO_DELETE)
		return 1;
	stub_path(bin, sizeof bin, "RecycleBin");
	mkdir(bin, 0755);
	for (file = op->pFrom; *file != '\0'; file += strlen(file) + 1) {
		snprintf(name, sizeof name, "%s", file);
		snprintf(to, sizeof to, "%s/%s", bin, basename(name));
		if (move_file(file, to) != 0)
			return 2;
	}
	return 0;
}
