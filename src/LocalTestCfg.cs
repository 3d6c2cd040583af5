/*
 * Holds only an empty constructor and an empty static Test method.
 */
using UnityEngine;

public class LocalTestCfg
{
    public LocalTestCfg()
    {

    }

    public static void Test()
    {
    }
}
