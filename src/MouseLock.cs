using UnityEngine;

/// <summary>
/// Set Mouse Visible or hiden from Mouse
/// </summary>
public static class MouseLock {
	private static bool mouseLocked;
	
	public static bool MouseLocked {
		get { 
				return mouseLocked; 
		}
		set { 
				mouseLocked = value;
				//MOUSE VISIBILITY
				Cursor.visible = !value;
				// A visible cursor is always free and a hidden one always locked, so both change
				// together.
				if(Cursor.visible){
					Cursor.lockState = CursorLockMode.None;
				}else{
					Cursor.lockState = CursorLockMode.Locked;
				}
		}
	}
}
