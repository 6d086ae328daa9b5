/*
 * Loads the settings asset from Resources on first access to ScriptableObject and caches it in a
 * static field for later reads.
 */
using UnityEngine;

namespace TORVILOR {
	/// <summary>
	/// The game settings, read once from the settings asset Resources/SettingReader.
	/// </summary>
	public class SettingReader : UnityEngine.ScriptableObject {
		private static SettingReader _settings;

		public static SettingReader ScriptableObject {
			get {
				// A failed load leaves the field null, so the next access tries loading again.
				if (_settings == null) {
					_settings = Resources.Load<SettingReader>("SettingReader");
				}
				return _settings;
			}
		}

		public string GameName = "";
		public bool isChineseStoreEnable;
		public bool IsParentControlEnable;
		public bool isUseProductionServerInDebug;
		public bool isLoadFromAssetBundle;
		public bool isForceGetFreeItem;
	}
}
