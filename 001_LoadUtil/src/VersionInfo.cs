/*
 * Parses the static version string into a System.Version, and a malformed string makes the Version
 * constructor throw.
 */
using System;

public static class VersionInfo
{
    public static string version = "1.0.0";

    public static Version AppVersion()
    {
        return new Version(version);
    }
}
