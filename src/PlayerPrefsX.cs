/*
 * Stores booleans in PlayerPrefs as the integers 1 and 0.
 */
using UnityEngine;

public class PlayerPrefsX : MonoBehaviour
{
    
    public static void SetBool(string name, bool booleanValue)
    {
        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
    }
 
   
	public static bool GetBool(string name)
    {
        // Any stored value other than 1 reads as false, and so does a missing key, since GetInt
        // then returns 0.
        return PlayerPrefs.GetInt(name) == 1 ? true : false;
    }
 
    public static bool GetBool(string name, bool defaultValue)
    {
        // HasKey lets a missing key return the caller's default instead of false.
        if (PlayerPrefs.HasKey(name))
            return GetBool(name);
        return defaultValue;
    }
 
 
}
