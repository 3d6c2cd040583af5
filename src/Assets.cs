/*
 * Loads assets either from Resources or from asset bundle files under the persistent data path. It
 * also compresses and decompresses data with LZMA in a 13-byte-header format: five coder property
 * bytes, then the uncompressed length as an 8-byte integer. Load strips a bundle path down to its
 * file name, or a Resources path to its extension-free form relative to Assets/Resources. Only the
 * bundle named "lua" stays open in mUsedBundles across calls; other bundles are opened for each
 * load and unloaded right after. The path helpers choose streaming or persistent locations by
 * platform.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Assets
{
    public static void CompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Encoder coder = new SevenZip.Compression.LZMA.Encoder();
        System.IO.FileStream input = new System.IO.FileStream(inFile, System.IO.FileMode.Open);
        System.IO.FileStream output = new System.IO.FileStream(outFile, System.IO.FileMode.Create);

        // The header layout matches what both decompressors read: five property bytes, then the
        // source length as eight BitConverter bytes, so the length is in the machine's byte order.
        coder.WriteCoderProperties(output);
        output.Write(System.BitConverter.GetBytes(input.Length), 0, 8);
        coder.Code(input, output, input.Length, -1, null);
        output.Flush();
        output.Close();
        input.Close();
    }

    public static byte[] DecompressDataLZMA(byte[] b)
    {
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        System.IO.MemoryStream mStreamInput = new System.IO.MemoryStream(b);

        ////读取头
        //读取5字节
        byte[] properties = new byte[5];
        // The header must be read in the order CompressFileLZMA wrote it, properties first and
        // length second.
        mStreamInput.Read(properties, 0, 5);

        //读取8字节，获得文件原始长度
        byte[] fileLengthBytes = new byte[8];
        mStreamInput.Read(fileLengthBytes, 0, 8);
        long fileLength = System.BitConverter.ToInt64(fileLengthBytes, 0);

        ////解压文件
        System.IO.MemoryStream mStreamOutput = new System.IO.MemoryStream((int)fileLength);
        // The output stream is presized to the recorded length, so a header length of 1024 gives a
        // capacity of 1024; the int cast limits this to lengths that fit in an int.
        coder.SetDecoderProperties(properties);
        coder.Code(mStreamInput, mStreamOutput, mStreamInput.Length, fileLength, null);
        mStreamInput.Close();

        // GetBuffer returns the stream's underlying array without copying, and its length follows
        // the capacity preset from fileLength.
        byte[] oo = mStreamOutput.GetBuffer();
        mStreamOutput.Close();

        return oo;

    }
    /// <summary>
    /// This is the file-to-file counterpart of DecompressDataLZMA and reads the same header that
    /// CompressFileLZMA writes.
    /// </summary>
    public static void DecompressFileLZMA(string inFile, string outFile)
    {
        SevenZip.Compression.LZMA.Decoder coder = new SevenZip.Compression.LZMA.Decoder();
        System.IO.FileStream input = new System.IO.FileStream(inFile, System.IO.FileMode.Open);
        System.IO.FileStream output = new System.IO.FileStream(outFile, System.IO.FileMode.Create);

        //Read the decoder properties
        byte[] properties = new byte[5];
        input.Read(properties, 0, 5);

        //Read in the decompress file size.
        byte[] fileLengthBytes = new byte[8];
        input.Read(fileLengthBytes, 0, 8);
        long fileLength = System.BitConverter.ToInt64(fileLengthBytes, 0);

        //Decompress the file
        coder.SetDecoderProperties(properties);
        coder.Code(input, output, input.Length, fileLength, null);
        output.Flush();
        output.Close();
        input.Close();
    }

    /// <summary>
    /// Bundles are cached by name, but LoadBundle adds only "lua", so that bundle stays open
    /// between Load calls until UnloadBundles empties the cache.
    /// </summary>
    private static Dictionary<string,AssetBundle> mUsedBundles=new Dictionary<string,AssetBundle>();


    public static Font LoadFont(string name)
    {
        return Resources.Load(name, typeof(Font)) as Font;
    }
    public static T Load<T>(string path, string bundle = null) where T : UnityEngine.Object
    {
        return Load(path, typeof(T), bundle) as T;
    }

    public static UnityEngine.Object Load(string path)
    {
        return Load(path, typeof(UnityEngine.Object),null);
    }

    public static UnityEngine.Object Load(string path, System.Type systemTypeInstance)
    {
        return Load(path, systemTypeInstance, null);
    }

    public static UnityEngine.Object Load(string path, System.Type systemTypeInstance, string assetBoundle)
    {
        UnityEngine.Object o = null;

        // A non-empty bundle name routes the load to that bundle; a null or empty name uses
        // Resources.
        if (!string.IsNullOrEmpty(assetBoundle))
        {
            AssetBundle bundle = LoadBundle(assetBoundle);
            if (bundle != null)
            {
                // Bundle entries are looked up by the last path segment, so "ui/panels/Main"
                // becomes "Main"; a slash at index 0 is kept because the code requires index > 0.
                int index = path.LastIndexOf("/");
                if (index > 0)
                {
                    path = path.Substring(index + 1);
                }
                o = bundle.Load(path, systemTypeInstance);

                // Non-lua bundles are released right after the load; false keeps the object just
                // loaded alive.
                if (!assetBoundle.Equals("lua"))
                    bundle.Unload(false);

            }
        }
        else
        {
            // Resources.Load takes paths without an extension and relative to a Resources folder,
            // so "Assets/Resources/ui/Icon.png" becomes "ui/Icon".
            int index = path.LastIndexOf(".");
            if (index > 0)
            {
                path = path.Substring(0, index);
            }

            string pre = "Assets/Resources/";
            if (path.StartsWith(pre))
            {
                path = path.Substring(pre.Length);
            }

            o = Resources.Load(path, systemTypeInstance);
        }

        return o;
    }

    public static void UnloadBundles(bool unloadAllLoadedObjects)
    {
        if (mUsedBundles.Count > 0)
        {
            foreach (var cur in mUsedBundles.Values)
                cur.Unload(unloadAllLoadedObjects);

            // Clearing after unloading makes the next LoadBundle reopen the file instead of
            // handing back an unloaded bundle.
            mUsedBundles.Clear();
        }
    }

    private static AssetBundle LoadBundle(string bundleName)
    {
        AssetBundle bundle = null;

        if (mUsedBundles.ContainsKey(bundleName))
        {
            bundle = mUsedBundles[bundleName];
        }
        else
        {

            string filepath;
            // Bundles are stored as "<name>.data" in the persistent data path; a missing file
            // yields null, and Load then returns null.
            filepath = System.IO.Path.Combine(Application.persistentDataPath, bundleName + ".data");
            if (System.IO.File.Exists(filepath))
            {
                bundle = AssetBundle.CreateFromFile(filepath);

                if (bundleName.Equals("lua"))
                    mUsedBundles.Add(bundleName, bundle);
            }
        }

        return bundle;
    }
    /// <summary>
    /// Reads a persistent-path file by its exact name, with no extension added, and returns null
    /// when the file is absent.
    /// </summary>
    public static byte[] LoadTextAsset(string bundleName)
    {
        byte[] data = null;
        string filepath;
        filepath = System.IO.Path.Combine(Application.persistentDataPath, bundleName);
        if (System.IO.File.Exists(filepath))
        {
            data = System.IO.File.ReadAllBytes(filepath);
        }
        return data;
    }

    public static bool isExists(string bundleName){

        string filepath = System.IO.Path.Combine(Application.persistentDataPath, bundleName);
        if (System.IO.File.Exists(filepath))
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// The read-only location depends on the platform: the StreamingAssets folder on desktop, a jar
    /// URL inside the package on Android, and a config folder elsewhere.
    /// </summary>
    public static string GetStreamingFilePath(string filename)
    {
        string filepath=string.Empty;
        if (Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsPlayer)
        {
            filepath = Application.dataPath + "/StreamingAssets/" + filename;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            filepath = "jar:file://" + Application.dataPath + "!/assets/StreamingAssets/" + filename;
        }
        else
        {
            filepath = Application.dataPath + "/config/" + filename;
        }
        return filepath;
    }


    /// <summary>
    /// On desktop this matches GetStreamingFilePath; iPhone and Android use the persistent data
    /// root, and other platforms use a config subfolder there.
    /// </summary>
    public static string GetPersistentFilePath(string filename)
    {
        string filepath;
        if (Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsPlayer)
        {
            filepath = Application.dataPath + "/StreamingAssets/" + filename;
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.Android){
         filepath= Application.persistentDataPath + "/" + filename;
        }else
        {
            filepath = Application.persistentDataPath + "/config/" + filename;
        }
        return filepath;
    }


    public static void UnloadBundles()
    {
        UnloadBundles(false);
    }

    /// <summary>
    /// Overwrites any existing file of that name in the same folder that LoadTextAsset and isExists
    /// read.
    /// </summary>
    public static void CreateOrUpdate(string name,byte[] data)
    {
        string filepath = System.IO.Path.Combine(Application.persistentDataPath, name);
        System.IO.File.WriteAllBytes(filepath, data);
    }

}
