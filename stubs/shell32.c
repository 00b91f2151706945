/*
 * Stand-in for Windows' SHGetFolderPath (shell32.dll), which Mono cannot load.
 * src/JalviBex/JalviBex.csproj builds it into libshell32.dll.so beside the program, the name that
 * Mono probes for "shell32.dll". It answers CSIDL_COMMON_DOCUMENTS with $HOME/Documents, creating
 * that folder when CSIDL_FLAG_CREATE is given, and refuses every other folder.
 */
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

#define CSIDL_COMMON_DOCUMENTS 0x002e
#define CSIDL_FLAG_CREATE      0x8000
#define MAX_PATH               260
#define S_OK                   0
#define E_FAIL                 ((int)0x80004005)

int SHGetFolderPath(void *hwndOwner, int nFolder, void *hToken, unsigned int dwFlags, char *pszPath)
{
    const char *strHome = getenv("HOME");

    (void)hwndOwner;
    (void)hToken;
    (void)dwFlags;
    if ((nFolder & ~CSIDL_FLAG_CREATE) != CSIDL_COMMON_DOCUMENTS || strHome == NULL)
    {
        return E_FAIL;
    }

    snprintf(pszPath, MAX_PATH, "%s/Documents", strHome);
    if (nFolder & CSIDL_FLAG_CREATE)
    {
        mkdir(pszPath, 0777);
    }
    return S_OK;
}
