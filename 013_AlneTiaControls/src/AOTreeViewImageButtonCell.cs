/*
 * Draws a square image-button cell in an AOTreeView and tracks its look as one of three states
 * (Normal, MouseOver, Pressed), which the tree's mouse handlers move between. As a toggle button
 * (OnOffButton), it stores its on/off value in toggled, which sets the state it returns to after a
 * press or hover. Two background bitmaps are loaded once per type and shared by all instances;
 * Draw paints the matching background first, then centers the enabled or disabled image over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using byc = AlneTia.Controls;
using AlneTia.Utils;
using System.Reflection;


namespace AlneTia.Controls {
  /// <summary>
  /// Zellentyp für Schalter im Baum, die ein Bild anzeigen
  /// </summary>
  public class AOTreeViewImageButtonCell : AOTreeViewCell {

    /// <summary>
    /// If loading fails, a message box is shown and the shared bitmaps stay null, so Draw simply
    /// skips the hover and pressed backgrounds.
    /// </summary>
    static AOTreeViewImageButtonCell() {
      try {
        ResourceManager resources = new ResourceManager(
          "AlneTia.Controls.Resources.Images_AOToolBar",
          typeof(AOTreeViewImageButtonCell).Assembly
        );
        FocusBitmap = (Bitmap)resources.GetObject("FocusSmall");
        SelectionBitmap = (Bitmap)resources.GetObject("SelectionSmall");
      } catch (Exception e) {
        MessageBox.Show("The resources for the type '" + MethodInfo.GetCurrentMethod().ReflectedType.Name
            + "' could not be loaded: " + Utils.GetExceptionMessages(e, Environment.NewLine),
          Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public AOTreeViewImageButtonCell(string name) : base(name) { }

    public AOTreeViewImageButtonCell(string name, string text) : this(name) { this.Text = text; }

    public AOTreeViewImageButtonCell(string name, string text, object tag) : this(name) { this.Text = text; this.Tag = tag; }
    
    /// <summary>
    /// The cell is sized from the normal bitmap even when the disabled one is drawn: a
    /// 16-pixel-high bitmap gives 18, with no bitmap the size is 20.
    /// </summary>
    public override int Height {
      get {
        if (normalBitmap != null)
          return normalBitmap.Height + 2;
        else
          return 20;
      }
    }

    public int Width {
      get {
        return Height;
      }
    }

    [
    Description(" Definiert das Bitmap, das im normalen Zustand gezeichnet wird")
    ]
    public System.Drawing.Bitmap NormalBitmap {
      get { return normalBitmap; }
      set {
        normalBitmap = value;
        if (this.TreeView != null) { this.TreeView.Invalidate(); }
      }
    }

    [
    Description("Definiert das Bitmap, das im deaktivierten Zustand gezeichnet wird")
    ]
    public System.Drawing.Bitmap DisabledBitmap {
      get { return disabledBitmap; }
      set {
        disabledBitmap = value;
        if (this.TreeView != null) { this.TreeView.Invalidate(); }
      }
    }

    public int ImageXOffset {
      get { return imageXOffset; }
      set { imageXOffset = value; }
    }

    public int ImageYOffset {
      get { return imageYOffset; }
      set { imageYOffset = value; }
    }

    [
    Description("Legt fest, ob es sich bei diesem Schalter um einen normalen (false) oder einen Schalter handelt, dessen Zustand umgeschaltet werden kann"),
    DefaultValue(false), Category("Behavior")
    ]
    public bool OnOffButton {
      get { return onOffButton; }
      set { onOffButton = value; }
    }

    [
    Description("Gibt zurück, ob ein Schalter mit OnOffButton = true sich gerade im betätigten Zustand befindet"),
    DefaultValue(false), Category("Behavior")
    ]
    public bool Pressed {
      // Also true during an ordinary button's mouse press, since state is shared with the mouse
      // handlers.
      get { return state == AOImageButton.State.Pressed; }
      set {
        // Setting is allowed only on toggle buttons. toggled is always recorded, but repaint and
        // CheckedChanged happen only when the state actually changes, so setting the same value
        // twice raises no event.
        if (onOffButton) {
          toggled = value;
          if (value == true) {
            if (state != AOImageButton.State.Pressed) {
              state = AOImageButton.State.Pressed;
              // The repaint needs a TreeView, which the cell has once it belongs to a tree.
              if (TreeView != null) TreeView.Invalidate();
              if (CheckedChanged != null) CheckedChanged(this, new EventArgs());
            }
          } else {
            if (state == AOImageButton.State.Pressed) {
              state = AOImageButton.State.Normal;
              if (TreeView != null) TreeView.Invalidate();
              if (CheckedChanged != null) CheckedChanged(this, new EventArgs());
            }
          }
        } else {
          throw new ArgumentException(Globals.ResourceHandler.GetString("exception_AOImageButton_Pressed_NoOnOff"), "Pressed");
        }
      }
    }

    public override void Draw(Graphics g, Point p, Brush textBrush, int rowHeight) {

      // aktuelles Bild bestimmen
      Bitmap b = null;
      if (Enabled)
        b = normalBitmap;
      else
        b = disabledBitmap;

      // HintergrundBitmap bestimmen, Zeichnungsposition dafür ist der linke obere Zellenpunkt!
      Bitmap hintergrundBitmap = null;
      int xOffset = 0;
      int yOffset = 0;
      // Normal has no background; the pressed background is drawn one pixel higher.
      switch (state) {
        case AOImageButton.State.Normal:
          hintergrundBitmap = null;
          break;
        case AOImageButton.State.MouseOver:
          hintergrundBitmap = FocusBitmap;
          break;
        case AOImageButton.State.Pressed:
          hintergrundBitmap = SelectionBitmap;
          xOffset = 0;
          yOffset = -1;
          break;
      }

      // Hintergrund zeichnen
      if (hintergrundBitmap != null) {
        float x = p.X + xOffset;
        // Centers vertically in the row, truncating: rowHeight 24 and Height 18 give p.Y + 3;
        // rowHeight 23 gives 2.5, cast to 2.
        float y = p.Y + (int)((rowHeight - Height) / 2f) + yOffset;
        g.DrawImage(hintergrundBitmap, x, y, Width, Height);
      }

      // Bitmap zeichnen
      if (b != null) {
        // Centers horizontally in the square: Width 18 and a 16-pixel-wide image give p.X + 1,
        // plus the user offset.
        float x = p.X + ((Width - b.Width) / 2f) + imageXOffset;
        float y = p.Y + (int)((rowHeight - Height) / 2f) + imageYOffset;
        g.DrawImage(b, x, y, b.Width, b.Height);
      } else {
        // A silver 20x20 square stands in when the current enabled state has no bitmap.
        g.FillRectangle(Brushes.Silver, p.X, p.Y, 20, 20);
      }
    }

    public override int GetWidth() {
      return Width;
    }

    /// <summary>
    /// Returns true even when disabled. When enabled, it selects this cell's item in the tree.
    /// </summary>
    public override bool HandleMouseDown() {
      if (Enabled) {
        state = AOImageButton.State.Pressed;
        TreeView.SelectedItem = Item;
        TreeView.Invalidate();
      }
      return true;
    }

    public override void HandleMouseUp(bool mouseIsOverCell) {
      if (Enabled) {
        // Releasing returns the look to Normal, or to Pressed for a switched-on toggle button, and
        // Click fires only if the mouse is still over the cell.
        state = (onOffButton && toggled) ? AOImageButton.State.Pressed : AOImageButton.State.Normal;
        if (mouseIsOverCell)
          OnClick();
        TreeView.Invalidate();
      }
    }

    public override void HandleMouseOver(MouseEventArgs e) {
      // Changes only from Normal. If the left button is still held, for example when coming back
      // onto the cell during a press, the cell shows Pressed instead of hover.
      if (state != AOImageButton.State.MouseOver && state != AOImageButton.State.Pressed) {
        if (e.Button == MouseButtons.Left) {
          state = AOImageButton.State.Pressed;
        } else {
          state = AOImageButton.State.MouseOver;
        }
        TreeView.Invalidate();
      }
    }

    public override void HandleMouseLeave() {
      // A switched-on toggle button goes back to Pressed; any other button goes back to Normal.
      AOImageButton.State restState = (onOffButton && toggled) ? AOImageButton.State.Pressed : AOImageButton.State.Normal;
      if (state != restState) {
        state = restState;
        this.TreeView.Invalidate();
      }
    }

    /// <summary>
    /// Feuert ein Click-Event
    /// </summary>
    protected virtual void OnClick() {
      if (Click != null) Click(this, new EventArgs());
    }

    /// <summary>
    /// Event, das ausgelöst wird, wenn auf einen Schalter geklickt wird
    /// </summary>
    public event EventHandler Click;
    /// <summary>
    /// Raised only by the Pressed setter, not by mouse clicks, which raise Click.
    /// </summary>
    public event EventHandler CheckedChanged;

    private static Bitmap FocusBitmap;
    private static Bitmap SelectionBitmap;

    private Bitmap normalBitmap = null;
    private Bitmap disabledBitmap = null;

    private bool onOffButton = false;
    /// <summary>
    /// The on/off value of a toggle button, kept apart from state because state also changes with
    /// hover and presses.
    /// </summary>
    private bool toggled = false;

    private AOImageButton.State state = AOImageButton.State.Normal;
    
    private int imageXOffset = 0;
    private int imageYOffset = 0;
  }
}
