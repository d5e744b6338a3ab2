/* Stand-in for Windows' kernel32.dll GetLongPathName, for Form1.ShortToLongFilename under Mono on Linux.
   Loaded by LD_PRELOAD (Mono sends kernel32 calls to its own runtime, where the preloaded name is found). */
#include <string.h>
#include <unistd.h>

/* As on Windows for what this machine can hold: the path when it exists, else 0 and an empty buffer */
int GetLongPathName(const char *path, char *longPath, int longPathLength)
{
	int Len;

	if( longPath != NULL && longPathLength > 0 ) longPath[0] = 0;
	if( path == NULL || access(path, F_OK) != 0 ) return 0;

	Len = (int)strlen(path);
	if( Len >= longPathLength ) return Len + 1;// The buffer size needed

	strcpy(longPath, path);
	return Len;
}
