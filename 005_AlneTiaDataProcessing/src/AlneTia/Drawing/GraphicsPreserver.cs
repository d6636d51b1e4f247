/*
 * Saves the state of a Graphics object when constructed and restores it when disposed. Wrapping
 * drawing code in a using block undoes any transform, clip or quality changes made inside it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlneTia.Drawing
{
    public class GraphicsPreserver : IDisposable
    {
        private readonly Graphics Graphics;
        private readonly GraphicsState State;

        public GraphicsPreserver(Graphics g)
        {
            if (null == g)
            {
                throw new ArgumentNullException("g");
            }
            this.Graphics = g;
            this.State = g.Save();
            if (null == this.State)
            {
                throw new InvalidOperationException("Invalid graphics state");
            }
        }

        public void Dispose()
        {
            this.Graphics.Restore(this.State);
        }
    }

}
