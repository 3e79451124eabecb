using System;
using System.IO;

/// <summary>
/// Reads settings.cfg (lines key=value) from the working directory. A missing file or key, or a
/// value that does not parse or is too large for its type, gives the default, and the value has the
/// default's type.
/// </summary>
public static class Settings
{
    public static object Get(string key, object defaultValue)
    {
        if (!File.Exists("settings.cfg")) return defaultValue;
        foreach (string line in File.ReadAllLines("settings.cfg"))
        {
            int split = line.IndexOf('=');
            if (split < 0 || line.Substring(0, split).Trim() != key) continue;
            try
            {
                return Convert.ChangeType(line.Substring(split + 1).Trim(), defaultValue.GetType(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return defaultValue;
            }
        }
        return defaultValue;
    }
}
