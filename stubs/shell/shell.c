/* Stand-in for the Windows shell calls of the main window (shell32.dll ShellAbout,
   User32.dll SendMessage), built into libshell32.so and libUser32.so beside the exe. */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

#define WM_SYSCOMMAND 274
#define SC_SCREENSAVE 61760

static void run(const char *file, char *const argv[])
{
    pid_t pid = fork();
    if (pid == 0)
    {
        if (fork() == 0)
        {
            /* start.sh's zh_CN.UTF-8 may not be a C library locale here; zenity needs a UTF-8 one. */
            setenv("LC_ALL", "C.UTF-8", 1);
            execvp(file, argv);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
}

/* Mono marshals the strings as UTF-8 on Linux. */
int ShellAbout(void *hWnd, const char *szApp, const char *szOtherStuff, void *hIcon)
{
    char *argv[] = { "zenity", "--info", "--title", (char *)szApp, "--text", (char *)szApp, NULL };
    run("zenity", argv);
    return 1;
}

int SendMessage(void *hWnd, int wMsg, int wParam, int lParam)
{
    char *argv[] = { "xset", "s", "activate", NULL };
    if (wMsg == WM_SYSCOMMAND && wParam == SC_SCREENSAVE)
    {
        run("xset", argv);
        return 1;
    }
    return 0;
}
