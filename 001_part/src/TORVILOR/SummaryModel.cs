using System.Collections.Generic;

namespace TORVILOR {
	/// <summary>
	/// The game's summary of its release state: whether the build is in store review and which
	/// features are switched off while it is. The game sets Instance once it knows them.
	/// </summary>
	public class SummaryModel {
		public static SummaryModel Instance;

		public bool isInReview;
		public List<string> disabledInReview = new List<string>();

		/// <summary>
		/// True when the build is in review and the feature is on the list of those disabled then.
		/// </summary>
		public bool DisabledThisInReview(string name) {
			return isInReview && disabledInReview.Contains(name);
		}
	}
}
