using UnityEngine;

namespace GoogleMobileAds.Api {
    /// <summary>
    /// Values for ad unit positions.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Implicit values run from 0 to 5 in this order.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

	public enum Gender {
		/// <summary>
		/// Unknown is 0, the default value for this enum.
		/// </summary>
		Unknown,
		Male,
		Female
	}
}
