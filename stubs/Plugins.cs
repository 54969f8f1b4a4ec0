// Stand-ins for the plug-ins that src/ calls: a share SDK, which prints the share a person would
// see, and the MotionBlur image effect and iTween tween library, components that the scripts only
// switch off.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Host.Print("share", title + " " + url); }
}

public class MotionBlur : MonoBehaviour { }

public class iTween : MonoBehaviour { }
