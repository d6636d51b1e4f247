using System.ComponentModel;
using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// Summary description for AOTreeViewImageCell.
	/// </summary>
	public class AOTreeViewImageCell : AOTreeViewCell
	{
		private Image image = null;
		private int leftPadding = 4;

		/// <summary>
		/// Instanziiert ein neues AOTreeViewImageCell.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		public AOTreeViewImageCell(string name) : base(name)
		{
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewImageCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="image">Das anzuzeigende Bitmap</param>
		public AOTreeViewImageCell(string name, Image image) : base(name)
		{
			// The image is stored, not copied, and is not disposed by the cell.
			this.image = image;
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewImageCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="image">Das anzuzeigende Bitmap</param>
		/// <param name="tag">Der Tag der Zelle</param>
		public AOTreeViewImageCell(string name, Image image, object tag) : this(name, image)
		{
			this.Tag = tag;
		}

		/// <summary>
		/// Das anzuzeigende Bild.
		/// </summary>
		[Description("Gibt das anzuzeigende Bild an")]
		[Category ("Appearance")]
		[DefaultValue(null)]
		public Image Image
		{
			get { return this.image; }
			set
			{
				// Refresh rather than Invalidate because the image size determines the cell width
				// and height.
				if (this.image != value)
				{
					this.image = value;
					if (this.TreeView != null)
						this.TreeView.Refresh();	// neu zeichnen und das TreeView die Spaltenbreiten neu berechnen lassen
				}
			}
		}

		/// <summary>
		/// Der linke Rand zwischen der Zelle und dem Text.
		/// </summary>
		[Description("Gibt den linken Rand zwischen Zelle und Text an")]
		public int LeftPadding
		{
			get { return this.leftPadding; }
			set {
				if (value != this.leftPadding)
				{
					this.leftPadding = value;
					if (this.TreeView != null)
						TreeView.Invalidate();
				}
			}
		}

		/// <summary>
		/// Die Höhe der Zelle, in die das Bitmap passt.
		/// </summary>
		public override int Height
		{
			get {
				// Without an image the height is 0, so the item height falls back to the font
				// height.
				if (image != null)
					return image.Height;
				else
					return 0;
			}
		}

		/// <summary>
		/// Zeichnet die Zelle im angegebenen Punkt mit der angegebenen Hintergrund- und Textfarbe.
		/// </summary>
		/// <param name="g">Das Graphicsobjekt, in das gezeichnet wird</param>
		/// <param name="p">Die Position, wo das Zeichnen beginnen soll</param>
		/// <param name="textBrush">Der Pinsel, der zur Textdarstellung verwendet wird</param>
		/// <param name="rowHeight">Die maximale Höhe aller Zeilen</param>
		public override void Draw(Graphics g, Point p, Brush textBrush, int rowHeight)
		{
			if (image != null)
			{
				int x = p.X + leftPadding;
				// Centering uses the owning item's height instead of the rowHeight argument; for
				// example, an item height of 24 and an image height of 16 give an offset of 4.
				int y = p.Y + (int)((this.Item.Height - image.Height) / 2f);
				g.DrawImage(image, x, y);
			}
		}

		/// <summary>
		/// Gibt die aktuelle Breite der Zelle zurück.
		/// </summary>
		/// <returns>Die aktuelle Breite</returns>
		public override int GetWidth()
		{
			// The padding is counted even without an image, so an empty image cell still takes up
			// leftPadding pixels.
			if (image != null)
				return image.Width + leftPadding;
			else
				return leftPadding;
		}

		/// <summary>
		/// Behandelt den Mausklick. Im Bitmap hat das nichts zu suchen!
		/// </summary>
		/// <returns>Gibt immer <code>false</code> zurück</returns>
		public override bool HandleMouseDown()
		{
			// Returns false, so the click is not reported as handled, unlike the checkbox cell.
			return false;
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maustaste wieder losgelassen wird.
		/// </summary>
		/// <param name="mouseIsOverCell">Gibt an, ob der Mauszeiger zum Loslassen der Taste über der Zelle steht.</param>
		public override void HandleMouseUp(bool mouseIsOverCell)
		{
			// tu gar nix ;)
		}

		/// <summary>
		/// Wird aufgerufen, wenn man mit der Maus über die Zelle fährt.
		/// </summary>
		/// <param name="e">Die zusätzlichen Event-Information</param>
		public override void HandleMouseOver(System.Windows.Forms.MouseEventArgs e)
		{
			// tu gar nix ;)
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maus die Zelle verlässt.
		/// </summary>
		public override void HandleMouseLeave()
		{
			// tu gar nix ;)
		}
	}
}
