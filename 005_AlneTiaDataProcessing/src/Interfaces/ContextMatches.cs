using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace AlneTia.Data.Processing.Interfaces {
	///<summary>
	/// Default implementation of <see cref="IContextMatches"/>.
	/// This implementation only takes text matches into account.
	///</summary>
	[DebuggerDisplay("{Matches.Count} matches")][Serializable()]
	public class ContextMatches : IContextMatches {
		public ContextMatches() {
			// Matches is never null after construction.
			Matches = new Dictionary<string, string>();
		}

		///<summary>
		///</summary>
		///<param name="matches">Preselected matches. The given dictionary will be copied to new one.</param>
		public ContextMatches(Dictionary<string, string> matches) : this() {
			// Copied, so later changes to the caller's dictionary do not reach this instance.
			Matches = new Dictionary<string, string>(matches);
		}

		///<summary>
		/// Collection of text matches.
		///</summary>
		public Dictionary<string,string> Matches {
			get;
			private set;
		}
	}
	/// <summary>
	/// Extended <see cref="ContextMatches"/> that also implements <see cref="IContextMatchesWithImages"/>.
	/// </summary>
	[DebuggerDisplay("{Matches.Count} matches and {InternalImages.Count} images")]
	[Serializable()]
	public class ContextMatchesWithImages : ContextMatches, IContextMatchesWithImages {
		/// <summary>
		/// Images are left out of serialization; only the text matches travel with the object.
		/// </summary>
		[NonSerialized]
		private List<ImportImage> InternalImages;

		[OnDeserialized]
		private void OnDeserialized(StreamingContext context) {
			InternalImages = new List<ImportImage>();
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="matches">Preselected matches. The given dictionary will be copied to new one.</param>
		/// <param name="images">Additional images.</param>
		public ContextMatchesWithImages(Dictionary<string, string> matches, IList<ImportImage> images) : base(matches) {
			// The list is copied, so the caller's list can change freely afterwards.
			InternalImages = new List<ImportImage>(images);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ContextMatchesWithImages() {
			InternalImages = new List<ImportImage>();
		}
		/// <summary>
		/// List of additional images.
		/// </summary>
		/// <seealso cref="IContextMatchesWithImages"/>
		public IList<ImportImage> Images {
			get {
				// Read-only view over the live list; AddImage is the only way to add, and its
				// additions also show through views obtained earlier.
				return InternalImages.AsReadOnly();
			}
		}
		/// <summary>
		/// Adds a new image.
		/// </summary>
		/// <param name="image">Image data.</param>
		/// <param name="remark">Associated remarks.</param>
		/// <seealso cref="Images"/>
		public void AddImage(byte[] image, string remark) {
			InternalImages.Add(new ImportImage(image,remark));
		}
	}
}
