using LitJson;
using UnityEngine;

/// <summary>
/// Values the scripts share. domain is the bucket's base URL, a setting the host sets (no address is named here).
/// </summary>
public static class Globle
{
    public static string domain;
    public static JsonData jsonData;
    public static GameObject rawImage;
    public static GameObject scanSprite;
    // Index in jsonData["images"] of the picture the camera recognised last.
    public static int videoIndex;
}
