/*
 * Draws a bitmap stretched to fill the panel from OnPaint, and never erases the background. The
 * bitmap comes from Image. If none is set at the first paint, a blank one is created at the
 * panel's size at that moment.
 */
using System.Windows.Forms;
using System.Drawing;
using RENTELIO.CI110.App.Utils;

namespace RENTELIO.CI110.App.UserControls.SharedControls
{
    public class PictureBoxEx : Panel
    {
        private Bitmap buffer = null;
        private Graphics bufferG = null;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        public Bitmap Image
        {
            get
            {
                return buffer;
            }
            set
            {
                // Only stores the reference. Nothing repaints until the control is invalidated,
                // and null makes the next paint create a blank bitmap.
                buffer = value;
            }
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            // Create bitmap object
            if( buffer == null )
            {
                buffer = GraphicsUtil.Create32BitBitmap( this.Width, this.Height );
            }

            // Create a graphics object on which the control can paint without flicker
            bufferG = Graphics.FromImage( buffer );
            PaintEventArgs ne = new PaintEventArgs( bufferG, e.ClipRectangle );

            // Draw the image
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // With nearest-neighbour and no smoothing, scaled pixels stay hard-edged: a 100x100
            // image in a 200x200 panel draws each pixel as a 2x2 block.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.DrawImage( buffer, 0, 0, this.Width, this.Height );

            // Dispose graphics buffer
            bufferG.Dispose();
        }

        protected override void OnPaintBackground( PaintEventArgs e )
        {
            // Stop the background from being erased
            return;
        }
    }
}
