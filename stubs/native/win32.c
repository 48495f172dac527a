/*
 * Stand-in for the Windows API functions the program imports: shell32 ShellExecute (Program.cs
 * starts Splash.exe with it) and user32 ShowScrollBar/SendMessage (PrintRangeDialog.cs).
 * Hotei30.exe.config maps shell32.dll and user32 to this library with <dllmap>; native.targets
 * builds it with the machine's cc next to Hotei30.exe.
 */
#define _GNU_SOURCE
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

extern char **environ;

#define ERROR_FILE_NOT_FOUND 2
#define SE_ERR_NOASSOC 31
#define MAX_ARGS 64

/* A .NET program (name ending in .exe) runs under the Mono that runs this process. */
static int is_dotnet_exe(const char *path)
{
	size_t n = strlen(path);
	return n > 4 && strcasecmp(path + n - 4, ".exe") == 0;
}

/* Splits the parameter string at blanks; double quotes keep blanks inside one argument. */
static int split_params(char *params, char **argv, int argc)
{
	char *p = params;
	while (p != NULL && *p != '\0' && argc < MAX_ARGS - 1) {
		while (*p == ' ' || *p == '\t') p++;
		if (*p == '\0') break;
		if (*p == '"') {
			argv[argc++] = ++p;
			while (*p != '\0' && *p != '"') p++;
		} else {
			argv[argc++] = p;
			while (*p != '\0' && *p != ' ' && *p != '\t') p++;
		}
		if (*p != '\0') *p++ = '\0';
	}
	argv[argc] = NULL;
	return argc;
}

/*
 * Runs the file when it exists and returns a value above 32, like Windows; returns 2
 * (ERROR_FILE_NOT_FOUND) when it does not exist and 31 (SE_ERR_NOASSOC) when it is neither a
 * .NET program nor executable. The verb and show mode are not needed to run a program.
 * The child is started through an intermediate process that exits at once, so the started
 * program is not left as a zombie of this process and runs on after it.
 */
intptr_t ShellExecute(void *hwnd, const char *verb, const char *file, const char *params,
	const char *dir, int show)
{
	char path[PATH_MAX];
	char mono[PATH_MAX];
	char *args = NULL;
	char *argv[MAX_ARGS];
	int argc = 0;
	pid_t pid;
	ssize_t len;

	(void)hwnd; (void)verb; (void)show;
	if (file == NULL || *file == '\0')
		return ERROR_FILE_NOT_FOUND;
	if (file[0] != '/' && dir != NULL && *dir != '\0')
		snprintf(path, sizeof path, "%s/%s", dir, file);
	else
		snprintf(path, sizeof path, "%s", file);
	if (access(path, F_OK) != 0)
		return ERROR_FILE_NOT_FOUND;

	if (is_dotnet_exe(path)) {
		len = readlink("/proc/self/exe", mono, sizeof mono - 1);
		if (len <= 0)
			return SE_ERR_NOASSOC;
		mono[len] = '\0';
		argv[argc++] = mono;
	} else if (access(path, X_OK) != 0) {
		return SE_ERR_NOASSOC;
	}
	argv[argc++] = path;
	if (params != NULL)
		args = strdup(params);
	split_params(args, argv, argc);

	pid = fork();
	if (pid == 0) {
		if (fork() == 0) {
			if (dir != NULL && *dir != '\0' && chdir(dir) != 0)
				_exit(127);
			execve(argv[0], argv, environ);
			_exit(127);
		}
		_exit(0);
	}
	free(args);
	if (pid < 0)
		return SE_ERR_NOASSOC;
	waitpid(pid, NULL, 0);
	return 42;
}

/*
 * The window handles of Mono's Windows Forms are not Win32 windows: like Windows with a handle
 * that is no window, these calls fail and return 0. The caller ignores the failure.
 */
int ShowScrollBar(void *hwnd, int bar, int show)
{
	(void)hwnd; (void)bar; (void)show;
	return 0;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
	(void)hwnd; (void)msg; (void)wparam; (void)lparam;
	return 0;
}
