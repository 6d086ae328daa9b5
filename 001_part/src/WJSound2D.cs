/// <summary>
/// The game's 2D sound player switch: Mute silences it and tells listeners when it changes.
/// </summary>
public class WJSound2D {
	public delegate void OnMuteDelegate(bool mute);

	/// <summary>Raised with the new value each time Mute changes.</summary>
	public static event OnMuteDelegate OnMute;

	private static bool _mute;

	public static bool Mute {
		get { return _mute; }
		set {
			if (_mute == value)
				return;
			_mute = value;
			if (OnMute != null)
				OnMute(value);
		}
	}
}
