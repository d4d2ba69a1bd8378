/*
 * Stand-in for the game client's window, for running the program under Mono on Linux.
 * Built as libuser32.so beside Box.exe (and beside the tests), it is what Mono loads for
 * user32.dll, and it exports what the program imports from there:
 *   FindWindow   finds the client, unless UO_CLIENT_CLOSED is set;
 *   PostMessage  with WM_CHAR writes the typed character (Enter as a newline) to standard
 *                output, or appends it to the file named by UO_CLIENT_OUTPUT;
 *   SetWindowPos does nothing and returns true.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define WM_CHAR 0x0102

void *FindWindow(const char *class_name, const char *window_name)
{
	return getenv("UO_CLIENT_CLOSED") ? NULL : (void *)1;
}

int PostMessage(void *window, unsigned int message, intptr_t wparam, intptr_t lparam)
{
	const char *name = getenv("UO_CLIENT_OUTPUT");
	FILE *out;

	if (message != WM_CHAR)
		return 1;
	out = name ? fopen(name, "a") : stdout;
	if (out == NULL)
		return 0;
	fputc(wparam == 13 ? '\n' : (int)wparam, out);
	if (name)
		fclose(out);
	else
		fflush(out);
	return 1;
}

int SetWindowPos(void *window, int insert_after, int x, int y, int cx, int cy, unsigned int flags)
{
	return 1;
}
