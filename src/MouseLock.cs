/*
 * Caches the cursor-lock flag; setting it also updates Screen.lockCursor.
 */
using UnityEngine;

public static class MouseLock {
	static private bool mouseLocked = false;
	public static bool MouseLocked
	{
		get{
			return MouseLock.mouseLocked;}
		set{
			MouseLock.mouseLocked = value;
			Screen.lockCursor = MouseLock.mouseLocked;
		}
		
	}
}
