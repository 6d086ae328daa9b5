using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace ContainerCoreMain {
	/// <summary>
	/// Localized strings and fonts: English, or Chinese when the system language is Chinese. The
	/// string tables are Resources/i18n/en and Resources/i18n/zh.
	/// </summary>
	public static class I18N {
		private static readonly Dictionary<string, Dictionary<string, string>> _tables = new Dictionary<string, Dictionary<string, string>>();

		public static bool isChinese {
			get {
				var lang = Application.systemLanguage;
				return lang == SystemLanguage.Chinese || lang == SystemLanguage.ChineseSimplified || lang == SystemLanguage.ChineseTraditional;
			}
		}

		private static string Language { get { return isChinese ? "zh" : "en"; } }

		/// <summary>
		/// The string for key in the current language; the key itself when the table lacks it.
		/// </summary>
		public static string Get(string key) {
			Dictionary<string, string> table;
			if (!_tables.TryGetValue(Language, out table)) {
				var asset = Resources.Load<TextAsset>("i18n/" + Language);
				table = asset == null ? new Dictionary<string, string>() : JsonMapper.ToObject<Dictionary<string, string>>(asset.text);
				_tables[Language] = table;
			}
			string value;
			return table.TryGetValue(key, out value) ? value : key;
		}

		public static Font Font(bool bold) {
			return Resources.Load<Font>("fonts/" + Language + (bold ? "_bold" : ""));
		}
	}
}
