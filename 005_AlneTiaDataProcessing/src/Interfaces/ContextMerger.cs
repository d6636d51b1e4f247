using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces {
	/// <summary>
	/// Utility class to merge <see cref="ContextMatches"/> instances.
	/// </summary>
	[DebuggerDisplay("{DefaultBehavior}")]
	public class ContextMerger {
		/// <summary>
		/// Default merge behaviour. Determines what to do when a specific key is present in both the left and the right context.
		/// </summary>
		public readonly MergeBehavior DefaultBehavior;
		/// <summary>
		/// With None, conflicts on keys outside the fixed merge keys must be settled by
		/// InquireBehavior; otherwise GetDefaultBehaviour throws.
		/// </summary>
		protected ContextMerger() {
			DefaultBehavior = MergeBehavior.None;
		}
		/// <summary>
		/// Default "do-nothing" <see cref="ContextMerger"/>.
		/// </summary>
		public static ContextMerger Default {
			get {
				return new ContextMerger();
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="defaultBehavior">Default behaviour of merge keys.</param>
		public ContextMerger(MergeBehavior defaultBehavior) : this() {
			DefaultBehavior = defaultBehavior;
		}

		public IContextMatches MergeBatch(IList<IContextMatches> contexts) {
			if (null == contexts) {
				throw new ArgumentNullException("contexts");
			}
			// Empty input gives an empty result; a single context is returned as the same
			// instance, not a copy.
			if (0 == contexts.Count) {
				return new ContextMatches();
			}
			if (1 == contexts.Count) {
				return contexts[0];
			}
			if (2 == contexts.Count) {
				return Merge(contexts[0], contexts[1]);
			}
			// Longer lists are folded from the right: each level merges the first element with
			// the merged rest, taken as a copy so the caller's list is left as it was. Merging
			// goes through this instance, so its handlers are raised on every level.
			var head = contexts[0];
			var tail = MergeBatch(new List<IContextMatches>(contexts).GetRange(1, contexts.Count - 1));
			return Merge(head, tail);
		}

		/// <summary>
		/// Merges two <see cref="ContextMatches"/> instances.
		/// </summary>
		public IContextMatches Merge(IContextMatches left, IContextMatches right) {
			var matches = new Dictionary<string, string>();
			// Left keys come first, followed by the keys only the right side has.
			Union(left.Matches.Keys, right.Matches.Keys).ForEach( // creates sum of all keys
				delegate(string key) {
					if (!left.Matches.ContainsKey(key) && right.Matches.ContainsKey(key)) { // add the key that only RIGHT owns
						matches.Add(key, right.Matches[key]);
					} // right only has the key
					else if (left.Matches.ContainsKey(key) && !right.Matches.ContainsKey(key)) { // add the key that only LEFT owns
						matches.Add(key, left.Matches[key]);
					} // left only has the key
					else if (left.Matches.ContainsKey(key) && right.Matches.ContainsKey(key)) { // we have a conflict
						// Handlers may set the behavior for this key; None falls back to
						// GetDefaultBehaviour.
						var inquiry = new SimpleMutableEventArgs<KeyMergeBehavior>(new KeyMergeBehavior(key, MergeBehavior.None));
						if (null != InquireBehavior) {
							InquireBehavior(this, inquiry);
						} // try to find a subscription for this
						var behavior = inquiry.Value.Value; // get the result of the event;
						if (behavior == MergeBehavior.None) {
							behavior = GetDefaultBehaviour(key);
						}
						// Any behavior other than the three below leaves the key out of the
						// result.
						switch (behavior) {
							case MergeBehavior.LeftWins: // LEFT wins
								matches.Add(key, left.Matches[key]);
								break;
							case MergeBehavior.RightWins: // RIGHT wins
								matches.Add(key, right.Matches[key]);
								break;
							case MergeBehavior.Merge: // they MERGE
								var eh = new CustomMergeEventArgs<string>(key, left.Matches[key], right.Matches[key]);
								if (null != TryMerge) {
									TryMerge(this, eh);
								} // Subscriber try override
								// A null or empty result counts as no override, so a handler
								// cannot produce an empty merged value.
								if (String.IsNullOrEmpty(eh.Result)) { // default behavior
									matches.Add(key, DefaultMerge(eh.Left, eh.Right));
								}
								else { // use result
									matches.Add(key, eh.Result);
								}
								break;
						} // custom switch

					}
				});
			// Images are concatenated, left first, with duplicates kept; the result always carries
			// an image list, possibly empty.
			var images = new List<ImportImage>();
			var leftIm = left as IContextMatchesWithImages;
			if (null != leftIm) {
				images.AddRange(leftIm.Images);
			}
			var rightIm = right as IContextMatchesWithImages;
			if (null != rightIm) {
				images.AddRange(rightIm.Images);
			}
			return new ContextMatchesWithImages(matches, images);
		}

		/// <summary>
		/// Subscription for explicitly handling merges.
		/// </summary>
		public event CustomMergeEventHandler<string> TryMerge;
		/// <summary>
		/// Subscription for inquiring merge behaviors.
		/// </summary>
		public event EventHandler<SimpleMutableEventArgs<KeyMergeBehavior>> InquireBehavior;

		private List<String> Union(IEnumerable<string> left, IEnumerable<string> right) {
			var union = new List<string>(left);
			new List<string>(right).ForEach(delegate(String member) {
				if (!union.Contains(member)) {
					union.Add(member);
				}
			});
			return union;
		}

		private MergeBehavior GetDefaultBehaviour(string key) {
			// These keys merge on conflict whatever DefaultBehavior is, unless a handler picked
			// another behavior.
			if (key == "Calculation" || key == "DamageDescription" || key == "PreDamageDescription" || key == "Remarks") {
				return MergeBehavior.Merge;
			}
			if (MergeBehavior.None != DefaultBehavior) {
				return DefaultBehavior;
			}
			throw new NotImplementedException("Please subscribe for .InquireBehavior and specify the default behavior there.");
		}

		private string DefaultMerge(string left, string right) {
			switch (DefaultBehavior) {
				case MergeBehavior.RightWins:
					// Plain concatenation without a separator; RightWins puts the right text
					// first, e.g. "A" and "B" give "BA".
					return right + left;
				default:
					return left + right;
			}
		}
	}

	/// <summary>
	/// Data for custom merge events.
	/// </summary>
	public class CustomMergeEventArgs<T> : EventArgs {
		/// <summary>
		/// The key that has to be merged.
		/// </summary>
		public readonly string Key;
		/// <summary>
		/// Left data.
		/// </summary>
		public readonly T Left;
		/// <summary>
		/// Right data.
		/// </summary>
		public readonly T Right;
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="key">The key to be merged.</param>
		/// <param name="left">Left data.</param>
		/// <param name="right">Right data.</param>
		public CustomMergeEventArgs(string key, T left, T right) {
			if (String.IsNullOrEmpty(key)) {
				throw new ArgumentNullException("key");
			}
			Key = key;
			Left = left;
			Right = right;
		}
		/// <summary>
		/// Resulting merged data.
		/// </summary>
		public T Result {
			get;set;
		}
	}
}
