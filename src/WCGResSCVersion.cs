/*
 * Static resource version numbers; main is never assigned here, so it stays zero.
 */
using GarvaFen;
using UnityEngine;
public class WCGResSCVersion
{
    public static int main;
    public static int sub = 27;
    public static int patch = 2;
    public static int build = 5;
}
