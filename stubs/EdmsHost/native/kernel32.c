/* Stand-in for the two kernel32 calls plug-ins use to reach a host library (LoadLibrary, GetProcAddress), for Mono
   on Linux, where PCB.dll.config maps DllImport "kernel32.dll" to this library. Like LoadLibrary, a bare file name
   is looked for in the program's own folder first (here: the folder this library was loaded from). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *name)
{
    Dl_info self;
    if (name && !strchr(name, '/') && dladdr((void *)&LoadLibrary, &self) && self.dli_fname)
    {
        const char *slash = strrchr(self.dli_fname, '/');
        char path[PATH_MAX];
        if (slash && snprintf(path, sizeof path, "%.*s/%s", (int)(slash - self.dli_fname), self.dli_fname, name) < (int)sizeof path)
        {
            void *module = dlopen(path, RTLD_NOW);
            if (module)
                return module;
        }
    }
    return name ? dlopen(name, RTLD_NOW) : NULL;
}

void *GetProcAddress(void *module, const char *name)
{
    return module && name ? dlsym(module, name) : NULL;
}
