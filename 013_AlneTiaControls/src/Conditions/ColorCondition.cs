using System;
using System.Drawing;

namespace AlneTia.Controls.Conditions
{
	/// <summary>
	/// Repräsentiert eine Regel für eine Konditionale Farbauszeichnung
	/// </summary>
	public class ColorCondition : ColorConditionBase
	{
		/// <summary>
		/// Die Bedingung, die erfüllt sein muss, damit die Farben der
		/// Regel genutzt werden
		/// </summary>
		public Condition Condition;

		public ColorCondition(Condition condition, Color foreColor, Color backColor, Color alternatingForeColor, Color alternatingBackColor)
			: base(foreColor, backColor, alternatingForeColor, alternatingBackColor)
		{
			this.Condition = condition;
		}
	}


	/// <summary>
	/// Holds one rule's colours and a brush for each. The brushes belong to this object and are
	/// released by Dispose.
	/// </summary>
	public abstract class ColorConditionBase : IDisposable
	{
		//Brushes auf Basis der Farben (hier, weil nur im Control gebraucht)
		private Brush foreColorBrush = null;
		private Color foreColor = Color.Empty;
		private Brush backColorBrush = null;
		private Color backColor = Color.Empty;
		private Brush alternatingForeColorBrush = null;
		private Color alternatingForeColor = Color.Empty;
		private Brush alternatingBackColorBrush = null;
		private Color alternatingBackColor = Color.Empty;

		/// <summary>
		/// Der Pinsel für die Vordergrundfarbe
		/// </summary>
		public Brush ForeColorBrush { get { return this.foreColorBrush; } }

		/// <summary>
		/// Die Vordergrundfarbe
		/// </summary>
		public Color ForeColor
		{
			get { return this.foreColor; }
			set
			{
				this.foreColor = value;

				// The old brush is disposed before the new one is made, so a brush fetched earlier
				// is unusable after the colour changes.
				if (this.foreColorBrush != null)
				{
					this.foreColorBrush.Dispose();
					this.foreColorBrush = null;
				}
				// Color.Empty leaves no brush, so the brush lookups return null for an unset
				// colour.
				if (value != Color.Empty)
				{
					this.foreColorBrush = new SolidBrush(value);
				}
			}
		}

		/// <summary>
		/// Der Pinsel für die Hintergrundfarbe
		/// </summary>
		public Brush BackColorBrush { get { return this.backColorBrush; } }

		/// <summary>
		/// Die Hintergrundfarbe
		/// </summary>
		public Color BackColor
		{
			get { return this.backColor; }
			set
			{
				this.backColor = value;
				if (this.backColorBrush != null)
				{
					this.backColorBrush.Dispose();
					this.backColorBrush = null;
				}
				if (value != Color.Empty)
				{
					this.backColorBrush = new SolidBrush(value);
				}
			}
		}

		/// <summary>
		/// Der Pinsel für die Vordergrundfarbe des alternierenden Farbsets
		/// </summary>
		public Brush AlternatingForeColorBrush { get { return this.alternatingForeColorBrush; } }

		/// <summary>
		/// Die Vordergrundfarbe des alternierenden Farbsets
		/// </summary>
		public Color AlternatingForeColor
		{
			get { return this.alternatingForeColor; }
			set
			{
				this.alternatingForeColor = value;
				if (this.alternatingForeColorBrush != null)
				{
					this.alternatingForeColorBrush.Dispose();
					this.alternatingForeColorBrush = null;
				}
				if (value != Color.Empty)
				{
					this.alternatingForeColorBrush = new SolidBrush(value);
				}
			}
		}

		/// <summary>
		/// Der Pinsel für die Hintergrundfarbe des alternierenden Farbsets
		/// </summary>
		public Brush AlternatingBackColorBrush { get { return this.alternatingBackColorBrush; } }

		/// <summary>
		/// Die Hintergrundfarbe des alternierenden Farbsets
		/// </summary>
		public Color AlternatingBackColor
		{
			get { return this.alternatingBackColor; }
			set
			{
				this.alternatingBackColor = value;
				if (this.alternatingBackColorBrush != null)
				{
					this.alternatingBackColorBrush.Dispose();
					this.alternatingBackColorBrush = null;
				}
				if (value != Color.Empty)
				{
					this.alternatingBackColorBrush = new SolidBrush(value);
				}
			}
		}


		/// <summary>
		/// Goes through the property setters so that every non-empty colour gets its brush straight
		/// away.
		/// </summary>
		public ColorConditionBase(Color foreColor, Color backColor, Color alternatingForeColor, Color alternatingBackColor)
		{
			this.ForeColor = foreColor;
			this.BackColor = backColor;
			this.AlternatingForeColor = alternatingForeColor;
			this.AlternatingBackColor = alternatingBackColor;
		}
		/// <summary>
		/// Only odd rows get the alternating colour, and only when it is set. Otherwise BackColor
		/// is returned, which may itself be Color.Empty.
		/// </summary>
		public Color GetBackColor(bool isOddRow)
		{
			if (isOddRow && AlternatingBackColor != Color.Empty)
			{
				return AlternatingBackColor;
			}else
				return BackColor;
		}

		/// <summary>
		/// Falls back to the plain brush, which is null when ForeColor is Color.Empty, so callers
		/// must check for null.
		/// </summary>
		public Brush GetForeColorBrush(bool isOddRow)
		{
			if (isOddRow && this.alternatingForeColorBrush != null)
				return this.alternatingForeColorBrush;
			else
				return this.foreColorBrush;
		}

		public Brush GetBackColorBrush(bool isOddRow)
		{
			if (isOddRow && this.alternatingBackColorBrush != null)
				return this.alternatingBackColorBrush;
			else
				return this.backColorBrush;
		}

		public void Dispose()
		{
			if (this.foreColorBrush != null)
				this.foreColorBrush.Dispose();

			if (this.alternatingForeColorBrush != null)
				this.alternatingForeColorBrush.Dispose();

			if (this.backColorBrush != null)
				this.backColorBrush.Dispose();

			if (this.alternatingBackColorBrush != null)
				this.alternatingBackColorBrush.Dispose();
		}

	}

}
