/*
 * Four mutable public static version numbers: main, sub, patch and build.
 */
using UnityEngine;


public class WCGClientSCVersion
{
    public static int main = 0;
    public static int sub = 27;
    public static int patch = 2;
    public static int build = 5;
}
