/* Stand-in for the Windows DLLs shlwapi.dll and shell32.dll, which Mono does not have.
   XDF.csproj builds it with gcc into libshlwapi.so and libshell32.so beside XDF.exe, where
   Mono finds them for DllImport("shlwapi.dll") and DllImport("shell32.dll").
   StrCmpLogicalW does the real comparison. ShellExecuteExW stands in for the Windows shell's
   property sheet (a host program that is not rebuilt): it reports the path and returns success. */
#include <stdint.h>
#include <stdio.h>

typedef uint16_t WCHAR; /* UTF-16, as Mono marshals CharSet.Unicode strings */

static int is_digit(WCHAR c) { return c >= '0' && c <= '9'; }

static WCHAR lower(WCHAR c)
{
	if ((c >= 'A' && c <= 'Z') || (c >= 0xC0 && c <= 0xDE && c != 0xD7))
		return c + 32;
	return c;
}

/* Compares two strings: runs of digits by their numeric value, the rest case-insensitive */
int StrCmpLogicalW(const WCHAR *x, const WCHAR *y)
{
	while (*x && *y) {
		if (is_digit(*x) && is_digit(*y)) {
			const WCHAR *xs, *ys;
			while (*x == '0') x++;
			while (*y == '0') y++;
			for (xs = x; is_digit(*x); x++);
			for (ys = y; is_digit(*y); y++);
			if (x - xs != y - ys)
				return x - xs < y - ys ? -1 : 1;
			for (; xs < x; xs++, ys++)
				if (*xs != *ys)
					return *xs < *ys ? -1 : 1;
		} else {
			WCHAR a = lower(*x++), b = lower(*y++);
			if (a != b)
				return a < b ? -1 : 1;
		}
	}
	return *x ? 1 : (*y ? -1 : 0);
}

typedef struct {
	uint32_t cbSize;
	uint32_t fMask;
	void *hwnd;
	const WCHAR *lpVerb;
	const WCHAR *lpFile;
} SHELLEXECUTEINFOW;

static void put_utf8(uint32_t c)
{
	if (c < 0x80) putchar(c);
	else if (c < 0x800) { putchar(0xC0 | c >> 6); putchar(0x80 | (c & 0x3F)); }
	else if (c < 0x10000) { putchar(0xE0 | c >> 12); putchar(0x80 | (c >> 6 & 0x3F)); putchar(0x80 | (c & 0x3F)); }
	else { putchar(0xF0 | c >> 18); putchar(0x80 | (c >> 12 & 0x3F)); putchar(0x80 | (c >> 6 & 0x3F)); putchar(0x80 | (c & 0x3F)); }
}

/* Reports the file whose properties were asked for */
int ShellExecuteExW(SHELLEXECUTEINFOW *info)
{
	const WCHAR *p = info->lpFile;
	printf("File properties: ");
	for (; p && *p; p++) {
		uint32_t c = *p;
		if (c >= 0xD800 && c < 0xDC00 && p[1] >= 0xDC00 && p[1] < 0xE000) {
			c = 0x10000 + ((c - 0xD800) << 10) + (p[1] - 0xDC00);
			p++;
		}
		put_utf8(c);
	}
	putchar('\n');
	fflush(stdout);
	return 1;
}
