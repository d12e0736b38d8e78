// Stand-in for the vehicle physics package (RCC) that the scenes use, not the package: only the
// members the game's scripts touch.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    /// <summary>Whether the cars' engine sounds run; the pause menu turns it off and on.</summary>
    public static bool RunSound = true;
}

/// <summary>The chase camera.</summary>
public class RCCCarCamera : MonoBehaviour { }

/// <summary>Switches the chase camera's views.</summary>
public class RCCCamManager : MonoBehaviour { }
