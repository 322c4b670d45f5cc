/* Stands in for kernel32.dll's CreateFile/CloseHandle as 010/src/PhysicalAPI.cs calls them: opens "\\.\COMn" as the
   serial device named by the environment variable SMARTSET_COMn (default /dev/ttyS<n-1>); the handle is the fd. */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

intptr_t CreateFile(const char *FileName, uint32_t DesiredAccess, uint32_t ShareMode, int NotUse,
                    uint32_t CreationDisposition, uint32_t FlagsAndAttributes, int Tmp)
{
    char var[32], dflt[32];
    const char *com = FileName ? strstr(FileName, "COM") : NULL, *path;
    struct termios t;
    int n, fd;
    if (!com || (n = atoi(com + 3)) < 1)
        return -1;
    snprintf(var, sizeof var, "SMARTSET_COM%d", n);
    snprintf(dflt, sizeof dflt, "/dev/ttyS%d", n - 1);
    path = getenv(var) ? getenv(var) : dflt;
    fd = open(path, O_RDWR | O_NOCTTY);
    if (fd < 0)
        return -1;
    if (tcgetattr(fd, &t) == 0) {
        cfmakeraw(&t);
        t.c_cflag |= CLOCAL | CREAD;
        tcsetattr(fd, TCSANOW, &t);
    }
    return fd;
}

int CloseHandle(intptr_t Handle)
{
    return close((int)Handle) == 0;
}
