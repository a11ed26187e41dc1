/* Stand-in for kernel32.dll's OutputDebugString: writes the text and a newline to stderr. */
#include <stdio.h>

void OutputDebugString(const char *text)
{
    fprintf(stderr, "%s\n", text ? text : "");
}
