// Stand-in for the Mac application-events API (the application menu's Quit notice), which
// exists only on macOS. MainClass subscribes to Quit on every system that is not Windows; here
// nothing raises it, and the program quits through its tray menu and window instead.
using System;

public static class ApplicationEvents
{
    public static event EventHandler Quit;
}
