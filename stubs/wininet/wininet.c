/* Stand-in for Windows' wininet.dll under Mono: BaiduRecv asks it whether the machine is online.
   This machine has no dial-up or proxy state to report, so it always answers "online". */
int InternetGetConnectedState(int description, int reserved)
{
    (void)description;
    (void)reserved;
    return 1;
}
