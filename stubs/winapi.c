/*
 * Stand-in for the Windows API that GuarderUI calls (kernel32 and user32): the host's power
 * manager, window messages and speaker. Mono's dllmap in src/App.config sends those calls here.
 * Each call writes one line with its arguments to stderr, so a run shows what the program asked
 * of the system.
 *
 * It also defines uname(): loaded with LD_PRELOAD into the mono process, it reports Windows 7's
 * version 6.1.7601 as the release, which Mono hands on as Environment.OSVersion.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>
#include <sys/utsname.h>

typedef struct {
    unsigned int data1;
    unsigned short data2, data3;
    unsigned char data4[8];
} GUID;

static unsigned int executionState;
static long nextPowerHandle;

unsigned int SetThreadExecutionState(unsigned int state)
{
    unsigned int previous = executionState;
    fprintf(stderr, "winapi: SetThreadExecutionState(0x%08X) -> 0x%08X\n", state, previous);
    executionState = state;
    return previous;
}

void *RegisterPowerSettingNotification(void *recipient, const GUID *setting, int flags)
{
    const unsigned char *d = setting->data4;
    long handle = ++nextPowerHandle;
    fprintf(stderr, "winapi: RegisterPowerSettingNotification(%p, %08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X, %d) -> %ld\n",
            recipient, setting->data1, setting->data2, setting->data3,
            d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], flags, handle);
    return (void *)handle;
}

int UnregisterPowerSettingNotification(void *handle)
{
    fprintf(stderr, "winapi: UnregisterPowerSettingNotification(%ld)\n", (long)handle);
    return 1;
}

void *SendMessage(void *window, unsigned int message, unsigned int wParam, unsigned int lParam)
{
    fprintf(stderr, "winapi: SendMessage(%p, 0x%X, 0x%X, 0x%X)\n", window, message, wParam, lParam);
    return 0;
}

int Beep(int frequency, int duration)
{
    fprintf(stderr, "winapi: Beep(%d, %d)\n", frequency, duration);
    usleep(duration * 1000);
    return 1;
}

int uname(struct utsname *name)
{
    long result = syscall(SYS_uname, name);
    if (result == 0)
        strcpy(name->release, "6.1.7601");
    return (int)result;
}
