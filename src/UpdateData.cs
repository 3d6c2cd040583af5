/*
 * Holds a name, the ma5 string and a crc number for one serializable entry.
 */
using UnityEngine;

[System.Serializable]
public class UpdateData
{
    
    public string name;
    public string ma5;
    public uint crc;


    public UpdateData(string n, string m,uint c)
    {
        name = n;
        ma5 = m;
        crc = c;
    }

    public void PrintStr()
    {
 
    }

}
