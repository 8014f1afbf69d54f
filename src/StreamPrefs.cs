using System.Collections.Generic;
using System.Globalization;
using System.IO;
//存档:数值按键存在内存中,首次使用时读入StreamPrefs.txt,Save()全部写回
public static class StreamPrefs
{
    private const string FileName = "StreamPrefs.txt";
    private static readonly Dictionary<string, string> values = Load();

    //每行一个 key=value
    private static Dictionary<string, string> Load()
    {
        Dictionary<string, string> tmp_values = new Dictionary<string, string>();
        if (File.Exists(FileName))
        {
            foreach (string line in File.ReadAllLines(FileName))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    tmp_values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
        }
        return tmp_values;
    }
    public static bool HasKey(string key)
    {
        return values.ContainsKey(key);
    }
    public static void SetDouble(string key, double value)
    {
        values[key] = value.ToString("R", CultureInfo.InvariantCulture);
    }
    //没有的键读作0
    public static double GetDouble(string key)
    {
        return values.TryGetValue(key, out string value) ? double.Parse(value, CultureInfo.InvariantCulture) : 0;
    }
    public static void SetString(string key, string value)
    {
        values[key] = value;
    }
    public static string GetString(string key)
    {
        return values.TryGetValue(key, out string value) ? value : "";
    }
    //保存游戏
    public static void Save()
    {
        using (StreamWriter writer = new StreamWriter(FileName))
        {
            foreach (KeyValuePair<string, string> pair in values)
            {
                writer.WriteLine(pair.Key + "=" + pair.Value);
            }
        }
    }
}
