/*
 * Stand-in for the three Windows API entries the programs call through DllImport:
 * advapi32 SetServiceStatus (the service reports its state to the Windows service
 * manager; under mono-service there is none to tell), user32 SetForegroundWindow
 * (the app brings its window to the front; the window manager does that here) and
 * user32 SendMessage (EM_SETMARGINS on an edit box; Mono's controls take no Win32
 * messages, so nothing is sent and 0 comes back, as for an unhandled message).
 * The programs' .config files map the DLL names onto this library with <dllmap>.
 */
int SetServiceStatus(void *hServiceStatus, void *lpServiceStatus)
{
	(void)hServiceStatus;
	(void)lpServiceStatus;
	return 1;
}

int SetForegroundWindow(void *hWnd)
{
	(void)hWnd;
	return 1;
}

void *SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
	(void)hWnd;
	(void)msg;
	(void)wParam;
	(void)lParam;
	return 0;
}
