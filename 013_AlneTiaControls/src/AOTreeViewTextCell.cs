using System.ComponentModel;
using System.Drawing;

namespace AlneTia.Controls
{
	/// <summary>
	/// Eine Zelle, die einen anzeigbaren Text enthält.
	/// </summary>
	public class AOTreeViewTextCell : AOTreeViewCell
	{
		private int width;	// Breite der Spalte
		private int leftPadding = 4;
		private int yPadding = 4;

		/// <summary>
		/// Instanziiert ein neues AOTreeViewTextCell.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		public AOTreeViewTextCell(string name) : base(name)
		{
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewTextCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="text">Der Text der Zelle</param>
		/// <param name="width">Die Breite der Zelle</param>
		public AOTreeViewTextCell(string name, string text, int width) : base(name)
		{
			this.Text = text;
			// During construction TreeView is still unset, so the null check in the setter skips
			// the Refresh; a width of 0 causes no change at all.
			this.Width = width;
		}

		/// <summary>
		/// Instanziiert ein neues AOTreeViewTextCell mit den angegebenen Parametern.
		/// </summary>
		/// <param name="name">Der Name der Zelle. Dient der Identifikation über den Indexer der Auflistung.</param>
		/// <param name="text">Der Text der Zelle</param>
		/// <param name="tag">Der Tag der Zelle</param>
		/// <param name="width">Die Breite der Zelle</param>
		public AOTreeViewTextCell(string name, string text, object tag, int width) : base(name)
		{
			this.Text = text;
			this.Tag = tag;
			this.Width = width;
		}

		/// <summary>
		/// Die Breite der Spalte.
		/// </summary>
		[Description("Gibt die Breite der Zelle an")]
		public int Width
		{
			get { return this.width; }
			set
			{
				if (this.width != value)
				{
					this.width = value;
					// TreeView is null until the cell belongs to a tree, so the refresh is skipped
					// then.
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
		/// Der obere und untere Rand zwischen der Zelle und dem Text in Pixeln.
		/// </summary>
		[Description("Gibt den oberen und oberen Rand zwischen Zelle und Text an")]
		public int YPadding
		{
			get { return this.yPadding; }
			set {
				if (value != this.yPadding)
				{
					this.yPadding = value;
					if (this.TreeView != null)
						TreeView.Invalidate();
				}
			}
		}

		
		/// <summary>
		/// Die Höhe der Zelle inklusive oberem und unterem Rand.
		/// </summary>
		public override int Height
		{
			// For example, a font height of 13 with the default yPadding of 4 gives 13 + 8 = 21.
			get { return (int)this.TreeView.fontHeight + 2 * this.yPadding; }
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
			// Centering uses only the font height, so yPadding affects only Height and not the
			// text position; for example, rowHeight 29 and fontHeight 13 give an offset of 8.
			p.Y += (int)((rowHeight - TreeView.fontHeight) / 2);
			p.X += this.leftPadding;
			// The text is drawn from a point with no bounding box, so text wider than Width runs
			// past the cell.
			g.DrawString(this.Text, TreeView.Font, textBrush, p);
		}

		/// <summary>
		/// Gibt die aktuelle Breite der Zelle zurück.
		/// </summary>
		/// <returns>Die aktuelle Breite</returns>
		public override int GetWidth()
		{
			// The configured width is returned as it is, regardless of the text length.
			return width;
		}
		
		/// <summary>
		/// Behandelt den Mausklick.
		/// </summary>
		/// <returns>Gibt immer <code>false</code> zurück.</returns>
		public override bool HandleMouseDown()
		{
			// tu gar nix
			return false;
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maustaste wieder losgelassen wird.
		/// </summary>
		/// <param name="mouseIsOverCell">Gibt an, ob der Mauszeiger zum Loslassen der Taste über der Zelle steht.</param>
		public override void HandleMouseUp(bool mouseIsOverCell)
		{
			// tu gar nix
		}

		/// <summary>
		/// Wird aufgerufen, wenn man mit der Maus über die Zelle fährt.
		/// </summary>
		/// <param name="e">Die zusätzlichen Event-Informationen</param>
		public override void HandleMouseOver(System.Windows.Forms.MouseEventArgs e)
		{
			// nichts zeichnen muss...
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Maus die Zelle verlässt.
		/// </summary>
		public override void HandleMouseLeave()
		{
			// nichts zeichnen muss...
		}
	}
}
