/*
 * Static helpers that each compare Application.platform with one RuntimePlatform value, so each
 * returns true only in that exact player or editor; for example, IsWindows is false in the Windows
 * editor, which IsWindowsEditor covers.
 */
using UnityEngine;

public class PlatformChecker : MonoBehaviour {
    public static bool IsAndroid() {
	return (Application.platform == RuntimePlatform.Android) ? true : false;
    }

    public static bool IsIOS() {
	return (Application.platform == RuntimePlatform.IPhonePlayer) ? true : false;
    }

    public static bool IsWindows() {
	return (Application.platform == RuntimePlatform.WindowsPlayer) ? true : false;
    }

    public static bool isFlash() {
	return (Application.platform == RuntimePlatform.FlashPlayer) ? true : false;
    }

    public static bool IsWindowsEditor() {
	return (Application.platform == RuntimePlatform.WindowsEditor) ? true : false;
    }
}
