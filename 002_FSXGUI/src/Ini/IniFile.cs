/*
 * Reads and writes single values in one INI file through the kernel32 profile-string functions.
 * The path is made absolute once, when the object is built, and is passed on every call.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ini {
public class IniFile {
    string Path;
    string EXE = Assembly.GetExecutingAssembly().GetName().Name;

    [DllImport("kernel32")]
    static extern bool WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

    [DllImport("kernel32")]
    static extern int GetPrivateProfileString(string Section, string Key, string Default, byte[] RetVal, int Size, string FilePath);

    public IniFile(string IniPath = null) {
        // With no argument the file is the executing assembly's name plus ".ini", which FileInfo
        // resolves against the current directory.
        Path = new FileInfo(IniPath ?? EXE + ".ini").FullName;
    }

    public string IniReadValue(string Section, string Key) {
        if (Section == null || Key == null) return "";
        // The value is read into a 1024-byte buffer and decoded as ASCII. The unused bytes stay
        // zero, so the trim below leaves only the value.
        byte[] Return = new byte[1024];
        GetPrivateProfileString(Section, Key, null, Return, 1024, Path);
        return System.Text.Encoding.ASCII.GetString(Return).TrimEnd('\0');
    }

    public void IniWriteValue(string Section, string Key, string Value) {
        if (Section == null || Key == null) return;
        WritePrivateProfileString(Section, Key, Value, Path);
    }
}
}
