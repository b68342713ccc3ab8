namespace DockLib
{
	/// <summary>
	/// The explicit uint values fix each mode's number; existing values should not be renumbered,
	/// and new ones should take unused numbers.
	/// </summary>
	internal enum WindowModality : uint
	{
		None = 0,						// Not a Modal Window
		SystemModal = 1,				// Modal Window covers whole screen
		AppModal = 2,					// Modal against whole application
		WindowModal = 3					// Modal against parent window
	}

	/// <summary>
	/// Values are not in declaration order: CascadeStartAtParentWindowScreen is 10 while the alert
	/// methods take 7 to 9, so code must go by name or value, never position. There is no member
	/// for 0, so a default value matches no method.
	/// </summary>
	internal enum WindowPositionMethod : uint
	{
		/// <summary>
		/// Center the window on the main screen
		/// </summary>
		CenterOnMainScreen = 1,
		/// <summary>
		/// Center the new window over the parent window (the window must be a transient window off a parent)
		/// </summary>
		CenterOnParentWindow = 2,
		/// <summary>
		/// Center the new window on the screen the parent window is on
		/// </summary>
		CenterOnParentWindowScreen = 3,
		/// <summary>
		/// Cascade the new window on the main screen
		/// </summary>
		CascadeOnMainScreen = 4,
		/// <summary>
		/// Cascade the new window over the parent window (the window must be a transient window off a parent)
		/// </summary>
		CascadeOnParentWindow = 5,
		/// <summary>
		/// Cascade the new window on the screen the parent window is on
		/// </summary>
		CascadeOnParentWindowScreen = 6,
		/// <summary>
		/// Cascade the new window on the screen the parent window is on, with all windows starting
		/// at the same yx coordinates location
		/// </summary>
		CascadeStartAtParentWindowScreen = 10,

		/// <summary>
		/// Position the window as if it were an alert box on the Main screen
		/// </summary>
		AlertPositionOnMainScreen = 7,
		/// <summary>
		/// Position the window as if it were an alert box on the parent window
		/// </summary>
		AlertPositionOnParentWindow = 8,
		/// <summary>
		/// Position the window as if it were an alert box on the screen the parent window is on
		/// </summary>
		AlertPositionOnParentWindowScreen = 9,
	}
}
