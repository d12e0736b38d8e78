namespace ChartboostSDK {
    /// <summary>
    /// Values are set explicitly from 1 to 5, so reordering the names does not change them.
    /// </summary>
    public enum CBLevelType {
		/*
		 * Use HIGHEST_LEVEL_REACHED if the associated gameplay event indicates that new
		 * content has been reached. For example, in a side-scrolling game this could
		 * be a new area on the map, or in an RPG it could be a new city or dungeon.
		 */
		HIGHEST_LEVEL_REACHED = 1,

		/*
		 * Use CURRENT_AREA if you have side areas of content that your player com play at-will.
		 * For example, in an RPG where the main quest moves the player forward, but there are a number
		 * of side quests, dungeons and cities to play when the player has time to enjoy them.
		 */
		CURRENT_AREA = 2,

		/*
		 * Use CHARACTER_LEVEL if you have a player level that can be achieved through many different kinds of
		 * gameplay events. This level is incremented as you reach arbitrary goals including gaining experience.
		 * The CHARACTER_LEVEL is also used if you have a player inventory slot increase or other character level achievement
		 * that is unrelated to the story line.
		 */
		CHARACTER_LEVEL = 3,

		/*
		 * Use OTHER_SEQUENTIAL if you would like to log some other level that is linearly increasing
		 * with time and has meaning to your gameplay.
		 */
		OTHER_SEQUENTIAL = 4,

		/*
		 * Use OTHER_NONSEQUENTIAL as a generic catch-all for any level the other levels don't cover.
		 */
		OTHER_NONSEQUENTIAL = 5,
	}

    /// <summary>
    /// No explicit values: Ignore is 0, RespectButtons 1 and Respect 2, so reordering changes the
    /// numbers.
    /// </summary>
    public enum CBStatusBarBehavior {
		/*
		* Status bar stays visible with accessibility gestures.
		* In OpenGL games, this causes portions of your UI game on the bottom edge of the
		* display to be blocked when the status bar is visible. You will need to shift
		* your game UI up enough to accommodate the space it occupies.
		*/
		Ignore,

		/*
		* Hide the status bar unless the activity displays a button bar.
		* A button bar is a bar at the bottom of the screen, usually containing things like the home button,
		* back button, and recent apps button, so that they are always visible. If the device is capable of doing so,
		* the status bar is always hidden when the activity is drawing the button bar.
		* In OpenGL games, this causes no adverse effects since almost all devices supporting Android immersive mode have no buttons.
		* You can still set this behavior on all devices, but it will have no effect on devices lacking a button bar.
		*/
		RespectButtons,

		/*
		* Always hide the status bar.
		* In OpenGL games, this can cause device firmware to misplace touch gesture check boxes placed around your UI
		* to place it in a different position than it visually appears. The error is sometimes correctible by toggling
		* immersive mode on or off using the UI, but is an error in Android itself.
		*/
		Respect
	}

    /// <summary>
    /// Implicit values run from 0 to 3 in the order listed.
    /// </summary>
    public enum CBClickError {
		UriInvalid, UriUnrecognized, AgeGateFailure, Internal
	};
}
