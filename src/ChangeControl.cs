using UnityEngine;

/// <summary>
/// Carries the resume request: MenuButtons resumes the game while ResumeButton is set, then clears it.
/// </summary>
public class ChangeControl : MonoBehaviour {
	public static bool ResumeButton;
}
