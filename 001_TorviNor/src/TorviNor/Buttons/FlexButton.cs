/*
 * Draws a rounded, gradient-shaded button with an optional image and text, and a glow that fades
 * in on hover or focus and out on leave. Two 30 ms timers step that glow alpha by 30. Mouse,
 * focus, paint, resize and timer handlers are attached once a window handle exists and can be
 * detached or reattached through SuppressUpdate. Every paint runs the draw steps in a fixed order,
 * and each step reads the hover/press state, the selected flag and the glow alpha that the mouse
 * handlers set. A left mouse-down writes a log entry, a click can mark the button selected, and
 * the class also holds the password, printer-group, printer and version-key data its interfaces
 * expose.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using PrinterDriverDLL;
using ac.Controls;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace TorviNor.Buttons
{
    /// <summary>
    /// A replacement for the base Button class that includes support for image/text
    /// alignment and color-based appearance variation for different button states.
    /// 
    /// This class also writes a message to the application log when the button is pressed. This logging occurs on the MouseDown event.
    /// </summary>
    [Serializable]
    [DefaultEvent("Click")]
    public class FlexButton : Button, IPasswordInterface, ISupportedPrinterInterface, IPrinterGroupInterface, IVersionKeyInterface
    {
        #region Private member variables ...
        /// <summary>
        /// The two fade timers drive the hover glow: mFadeIn raises mGlowAlpha and mFadeOut lowers
        /// it. The mouse handlers start one and stop the other, so they are not left running
        /// together. Their Tick handlers are wired in AddHandlers, not here, so no fading happens
        /// before a handle exists.
        /// </summary>
        private readonly Timer mFadeIn = new Timer();
        private readonly Timer mFadeOut = new Timer();

        /// <summary>
        /// White smoke at alpha 75 tints both highlight gradients, and DrawHighlight uses the
        /// _Selected variant when the button is selected. On Linux DrawHighlight reassigns both
        /// fields to this same value on every paint.
        /// </summary>
        private Color alphaColor = Color.FromArgb(75, Color.WhiteSmoke);
        private Color alphaColor_Selected = Color.FromArgb(75, Color.WhiteSmoke);
        private readonly Container components;
        private bool isSelected;
        private Image mBackImage;
        private bool mbMirrorImage;

        private bool canGetFocus = true;
        /// <summary>
        /// Starts at 1. The constructor raises it to 12 unless the platform flag reports Linux.
        /// </summary>
        private int mCornerRadius = 1;

        /// <summary>
        /// Set to None, Hover or Pressed by the mouse and focus handlers. With the Flat style, None
        /// makes the background, highlight and stroke steps return without drawing.
        /// </summary>
        private State mButtonState;
        private Style mButtonStyle;
        /// <summary>
        /// Glow strength from 0 to 255, raised or lowered by 30 per timer tick. For example, a
        /// fade-in from 0 passes 30, 60 … 240, then 240 + 30 = 270 reaches the limit, is clamped to
        /// 255 and stops the timer. That takes nine ticks, about 270 ms. The Flat style holds the
        /// value at 0.
        /// </summary>
        private int mGlowAlpha;

        private Image mImage;
        private ContentAlignment mImageAlign = ContentAlignment.MiddleLeft;
        private Size mImageSize = new Size(24, 24);
        /// <summary>
        /// mText holds what DrawText actually draws. The Text setter writes it through ButtonText,
        /// so it normally matches Text.
        /// </summary>
        private string mText;
        private ContentAlignment mTextAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// mvarImage backs both Image and ButtonImage. DrawImage draws it, and DrawText narrows or
        /// widens its layout depending on whether it is null.
        /// </summary>
        private Image mvarImage;
        /// <summary>
        /// mvarText backs ControlText. It starts empty rather than null, so the length checks in
        /// DrawImage and the log text see a string before the first assignment.
        /// </summary>
        private string mvarText = string.Empty;

        private Color mColor_Glow = SystemColors.InactiveCaption;
        private Color mColor_Selected_Glow = Color.Yellow;
        /// <summary>
        /// _foreColor backs the ForeColor override. DrawText takes its colour from TextColor
        /// instead.
        /// </summary>
        private Color _foreColor = Color.White;
        private Color mTextColor = Color.FromArgb(32, 77, 137);

        /// <summary>
        /// This is a struct field, so the Password_* properties change its members in place.
        /// GetPasswordInfo hands out a copy.
        /// </summary>
        private strucPasswordInfo _strucPasswordInfo;

        private strucPrinterGroupInfo m_strucPrinterGroupInfo;

        private enum State
        {
            None = 0,
            Hover = 1,
            Pressed = 2,
        }

        /// <summary>
        /// Flat hides the background, highlight and strokes while the button is neither hovered nor
        /// pressed, and it keeps the glow alpha at 0.
        /// </summary>
        public enum Style
        {
            Default = 0,
            Flat = 1,
        }

        /// <summary>
        /// Passed by reference to Image.GetBounds in DrawImage, which needs a variable rather than
        /// a constant.
        /// </summary>
        private GraphicsUnit graphUnit = GraphicsUnit.Pixel;

        private bool _suppressUpdate;

        /// <summary>
        /// Handlers are attached here, once the window handle exists. If the handle is recreated,
        /// this runs again, and AddHandlers removes the old subscriptions first.
        /// </summary>
        private void OnHandleCreated(object sender, EventArgs eventArgs)
        {
            AddHandlers();
        }

        #endregion
        /// <summary>
        /// The colours are assigned before FlatAppearance.BorderColor reads Color_Border. The paint
        /// styles are set before BackColor becomes transparent.
        /// </summary>
        public FlexButton()
        {
            if (Global.LinuxOS == false)
                mCornerRadius = 12;

            
            Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            Color_Selected = Color.FromArgb(255, 171, 63);
            Color_Selected_Border = Color.Yellow;
            Color_Hover = SystemColors.Highlight;
            Color_Border = Color.FromArgb(101, 147, 207);
            Color_Disabled = SystemColors.InactiveCaption;
            Color = SystemColors.ActiveCaption;
            UpdateEnabled = true;
            GradientPosition = 0.4F;
            IsSelectable = true;
            LoggingEnabled = true;
            FlatStyle = FlatStyle.Flat;
            // This copies Color_Border as it is now. Later changes to Color_Border do not update
            // FlatAppearance.
            FlatAppearance.BorderColor = Color_Border;
            // Sets the control name and a default size of 100 x 32.
            InitializeComponent();
            
            // UserPaint and AllPaintingInWmPaint hand all drawing to the Paint handler.
            // ResizeRedraw repaints on every size change, and double buffering avoids flicker
            // while the glow timers invalidate every 30 ms.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);

            // Must follow the SupportsTransparentBackColor style above, because WinForms throws
            // ArgumentException when a transparent BackColor is set on a control without that
            // style.
            BackColor = Color.Transparent;
            // At 30 ms per tick with steps of 30, a full fade in either direction takes nine
            // ticks, roughly 270 ms.
            mFadeIn.Interval = 30;
            mFadeOut.Interval = 30;

            // Handlers are not attached in the constructor; this subscription defers them until
            // the handle exists.
            HandleCreated += OnHandleCreated;

            Font = new Font("Tahoma", 12f, FontStyle.Regular);
        }

        #region Public Properties ...

        /// <summary>
        /// This is the text DrawText renders. Setting Text also sets it, but setting ButtonText
        /// alone does not change Text or ControlText.
        /// </summary>
        [Category("Text")]
        [Description("The text that is displayed on the button.")]
        public string ButtonText
        {
            get { return mText; }
            set
            {
                mText = value;
                Invalidate();
            }
        }

        [Category("Text")]
        [Description("The alignment of the button text that is displayed on the control."), DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        public ContentAlignment TextAlign
        {
            get { return mTextAlign; }
            set
            {
                mTextAlign = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Shares its field with ButtonImage, but this setter only repaints. ButtonImage also
        /// copies the picture into BackImage.
        /// </summary>
        [Category("Image")]
        [Description("The image displayed on the button that is used to help the user identifyit's function if the text is ambiguous."), DefaultValue(null)]
        public Image Image
        {
            get { return mvarImage; }
            set
            {
                mvarImage = value;
                Invalidate();
            }
        }

        [Category("Image")]
        [Description("The alignment of the image in relation to the button."), DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public ContentAlignment ImageAlign
        {
            get { return mImageAlign; }
            set
            {
                mImageAlign = value;
                Invalidate();
            }
        }

        [Category("Image")]
        [Description("The size of the image to be displayed on thebutton. This property defaults to 24x24."), DefaultValue(typeof(Size), "24, 24")]
        public Size ImageSize
        {
            get { return mImageSize; }
            set
            {
                mImageSize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Flat draws only the image, text and glow until the mouse enters or the button gains
        /// focus.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets whether the button background is drawn while the mouse is outside of the client area."), DefaultValue(typeof(Style), "Default")]
        public Style ButtonStyle
        {
            get { return mButtonStyle; }
            set
            {
                mButtonStyle = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("The radius for the button corners. The greater this value is, the more 'smooth' the corners are. This property should not be greater than half of the controls height."), DefaultValue(8)]
        public int CornerRadius
        {
            get { return mCornerRadius; }
            set
            {
                // The radius follows the platform flag, as in the constructor: 1 on Linux, 12
                // otherwise.
                if (Global.LinuxOS)

                    mCornerRadius = 1;
                else

                    mCornerRadius = 12;
                Invalidate();
            }
        }

        /// <summary>
        /// When true and BackImage is set, DrawBackground stretches BackImage over the client area,
        /// clipped to the inner rounded outline, between its opaque fill and its translucent
        /// overlay.
        /// </summary>
        [Category("Appearance")]
        [Description("The Image will be mirrored to the background "), DefaultValue(typeof(Color), "141,189,255")]
        public Boolean MirrorImage
        {
            get { return mbMirrorImage; }
            set
            {
                mbMirrorImage = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("The background image for the button, this image is drawn over the base color of the button."), DefaultValue(null)]
        public Image BackImage
        {
            get { return mBackImage; }
            set
            {
                mBackImage = value;
                Invalidate();
            }
        }

        public DriverAssignmentKeys[] DriverAssignmentKeys { get; set; }
        public ViewMode ViewMode { get; set; }

        public bool SuppressSelect { get; set; }

        /// <summary>
        /// True detaches every handler listed in RemoveHandlers, so custom painting, the hover
        /// glow, press logging, click selection and region rebuilding all stop. False reattaches
        /// them.
        /// </summary>
        public bool SuppressUpdate
        {
            get { return _suppressUpdate; }
            set
            {
                _suppressUpdate = value;
                if (value == true)
                    RemoveHandlers();
                else
                    AddHandlers();
            }
        }
        
        public bool UpdateEnabled { get; set; }

        public SupportedPrinter[] SupportedPrinter { get; set; }
        public VersionKey[] VersionKey { get; set; }

        #endregion

        /// <summary>
        /// RemoveHandlers runs on both the disposing and the finalizer paths. The timers are
        /// disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            RemoveHandlers();
            if (disposing)
            {
                mFadeIn.Dispose();
                mFadeOut.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            Name = "FlexButton";
            Size = new Size(100, 32);
        }
        #endregion


        /// <summary>
        /// Removing a handler that is not attached does nothing, so this can run any number of
        /// times. GotFocus and LostFocus reuse the enter and leave handlers, so keyboard focus
        /// produces the same glow as the mouse.
        /// </summary>
        public void RemoveHandlers()
        {
            Paint -= FlexButton_Paint;
            MouseEnter -= FlexButton_MouseEnter;
            MouseLeave -= FlexButton_MouseLeave;
            MouseUp -= FlexButton_MouseUp;
            MouseDown -= FlexButton_MouseDown;
            MouseClick -= FlexButton_MouseClick;

            GotFocus -= FlexButton_MouseEnter;
            LostFocus -= FlexButton_MouseLeave;

            mFadeIn.Tick -= mFadeIn_Tick;
            mFadeOut.Tick -= mFadeOut_Tick;

            Resize -= FlexButton_Resize;
        }

        /// <summary>
        /// Removing first keeps each handler subscribed once, even when HandleCreated fires again
        /// or SuppressUpdate is set to false repeatedly.
        /// </summary>
        public void AddHandlers()
        {
            RemoveHandlers();
            Paint += FlexButton_Paint;
            MouseEnter += FlexButton_MouseEnter;
            MouseLeave += FlexButton_MouseLeave;
            MouseUp += FlexButton_MouseUp;
            MouseDown += FlexButton_MouseDown;
            MouseClick += FlexButton_MouseClick;

            GotFocus += FlexButton_MouseEnter;
            LostFocus += FlexButton_MouseLeave;

            mFadeIn.Tick += mFadeIn_Tick;
            mFadeOut.Tick += mFadeOut_Tick;

            Resize += FlexButton_Resize;
        }


        /// <summary>
        /// Builds a rounded-rectangle outline clockwise from the top-left corner. r1 to r4 size the
        /// top-left, top-right, bottom-right and bottom-left corners. Each corner is a cubic Bezier
        /// with its inner control points on the rectangle's corner, and a 0 gives a square corner.
        /// For example, (0,0,100,32) with all radii 12 gives a top edge from x 12 to 88 and a right
        /// edge from y 12 to 20. The path is left open, and FillPath and SetClip close it
        /// implicitly.
        /// </summary>
        private GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float left = r.X;
            float top = r.Y;
            float width = r.Width;
            float height = r.Height;
            GraphicsPath gr_path = new GraphicsPath();
            gr_path.AddBezier(left, top + r1, left, top, left + r1, top, left + r1, top);
            gr_path.AddLine(left + r1, top, left + width - r2, top);
            gr_path.AddBezier(left + width - r2, top, left + width, top, left + width, top + r2, left + width, top + r2);
            gr_path.AddLine(left + width, top + r2, left + width, top + height - r3);
            gr_path.AddBezier(left + width, top + height - r3, left + width, top + height, left + width - r3, top + height, left + width - r3, top + height);
            gr_path.AddLine(left + width - r3, top + height, left + r4, top + height);
            gr_path.AddBezier(left + r4, top + height, left, top + height, left, top + height - r4, left, top + height - r4);
            gr_path.AddLine(left, top + height - r4, left, top + r1);
            return gr_path;
        }

        /// <summary>
        /// The first switch picks the vertical placement from the row and the second picks the
        /// horizontal placement from the column. For example, BottomRight gives LineAlignment Far
        /// and Alignment Far. The returned StringFormat is disposable and owned by the caller.
        /// </summary>
        private StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat format = new StringFormat();
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    format.LineAlignment = StringAlignment.Far;
                    break;
            }
            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    break;
            }
            return format;
        }

        private void DrawOuterStroke(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            // Shrinking the width and height by 1 keeps the right and bottom edges of the outline
            // on the last pixel inside the client area, instead of one pixel past it.
            Rectangle bounds = ClientRectangle;
            bounds.Width -= 1;
            bounds.Height -= 1;
            using (GraphicsPath path = RoundRect(bounds, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (Pen pen = new Pen(Color))
                    {
                        g.DrawPath(pen, path);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Color))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        private void DrawInnerStroke(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            // The inset is 1 pixel on each side: with the X offset, width − 3 puts the right edge
            // at Width − 2. This is the same rectangle SetClip uses, so clipped content stops at
            // this stroke.
            Rectangle bounds = ClientRectangle;
            bounds.X++;
            bounds.Y++;
            bounds.Width -= 3;
            bounds.Height -= 3;
            using (GraphicsPath path = RoundRect(bounds, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (Pen pen = new Pen(Color_Selected_Border))
                    {
                        g.DrawPath(pen, path);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Color_Border))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
        }

        /// <summary>
        /// Paints in two layers. First comes an opaque rounded fill, with the colour chosen by
        /// selected, then enabled, then disabled. An optional stretched BackImage follows, clipped
        /// to the inner outline. Last comes a translucent overlay of the same colour, so the image
        /// shows through tinted.
        /// </summary>
        private void DrawBackground(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            // The overlay alpha is 204 while pressed and 127 otherwise, so a press makes the image
            // show through less and the button look darker.
            int topAlpha = mButtonState == State.Pressed ? 204 : 127;
            Rectangle bounds = ClientRectangle;
            g.FillRectangle(Brushes.Transparent, bounds);
            bounds.Width--;
            bounds.Height--;
            using (GraphicsPath path = RoundRect(bounds, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                if (isSelected)
                {
                    using (SolidBrush brush = new SolidBrush(Color_Selected))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else if (Enabled)
                {
                    using (SolidBrush brush = new SolidBrush(Color))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color_Disabled))
                    {
                        g.FillPath(brush, path);
                    }
                }
                // The clip must be reset before the overlay, because the overlay fills the full
                // outer path rather than the clipped inner one.
                SetClip(g);
                if ((BackImage != null && MirrorImage))
                {
                    g.DrawImage(BackImage, this.ClientRectangle);
                }

                g.ResetClip();
                if (isSelected)
                {
                    using (SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(topAlpha, Color_Selected)))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else if (Enabled)
                {
                    using (SolidBrush brush = new SolidBrush(System.Drawing.Color.FromArgb(topAlpha, Color)))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(topAlpha, Color_Disabled)))
                    {
                        g.FillPath(brush, path);
                    }
                }
            }
        }

        /// <summary>
        /// Lays two top-anchored vertical gradients over the background. Each fades from topAlpha
        /// to one-eighth of it: 150 to 18 when not pressed, and 60 to 7 when pressed. Only the top
        /// corners are rounded. The shorter band overlaps the top of the taller one, so the upper
        /// part gets a double highlight.
        /// </summary>
        private void DrawHighlight(Graphics g)
        {
            if (ButtonStyle == Style.Flat && mButtonState == State.None)
                return;

            int topAlpha = mButtonState == State.Pressed ? 60 : 150;
            Rectangle bounds = new Rectangle();
            double controlHeight = Height;
            int topHeight, bottomHeight;
            // On Linux the first band has zero height and the second covers the whole button.
            if (Global.LinuxOS) 
            {
                 alphaColor = Color.FromArgb(75, Color.WhiteSmoke);
                 alphaColor_Selected = Color.FromArgb(75, Color.WhiteSmoke);
                 topHeight = 0;             
                 bottomHeight = Convert.ToInt16(Height);
            }
            else
            {
                // Convert.ToInt16 rounds halves to even, so this test is true when (Height + 1) /
                // 2 is a whole number, which means Height is odd. Odd heights are bumped up by 1.
                // For example, Height 32 gives bands of 18 and 14, while Height 33 becomes 34 and
                // gives 19 and 15.
                if ((((controlHeight + 1) / 2) == Convert.ToInt16((controlHeight + 1) / 2)))
                   controlHeight +=1; 
                topHeight = Convert.ToInt16((controlHeight/2)+2);
                bottomHeight = Convert.ToInt16((controlHeight/2)-2);
            }
            Color c = alphaColor;
            if (isSelected)
                c = alphaColor_Selected;
            bounds = new Rectangle(0, 0, Width, topHeight);
            using (GraphicsPath p = RoundRect(bounds, CornerRadius, CornerRadius, 0, 0))
            {
                using (LinearGradientBrush b = new LinearGradientBrush(p.GetBounds(), Color.FromArgb(topAlpha, c), Color.FromArgb(topAlpha / 8, c), LinearGradientMode.Vertical))
                {
                    g.FillPath(b, p);
                }
            }
            bounds = new Rectangle(0, 0, Width, bottomHeight);

            using (GraphicsPath p = RoundRect(bounds, CornerRadius, CornerRadius, 0, 0))
            {
                using (LinearGradientBrush b = new LinearGradientBrush(p.GetBounds(), Color.FromArgb(topAlpha, c), Color.FromArgb(topAlpha / 8, c), LinearGradientMode.Vertical))
                {
                    g.FillPath(b, p);
                }
            }
        }

        /// <summary>
        /// Fills a path-gradient ellipse whose centre colour has alpha mGlowAlpha and whose edge is
        /// fully transparent, clipped to the inner rounded outline. It does not check the Flat
        /// style; it relies on mGlowAlpha being 0 in that case. It is skipped while the button is
        /// pressed.
        /// </summary>
        private void DrawGlow(Graphics g)
        {
            if (mButtonState == State.Pressed)
                return;

            SetClip(g);
            using (GraphicsPath p = new GraphicsPath())
            {
                // The ellipse is wider than the button and starts halfway down. For example, at
                // 100 x 32 it spans x −5 to 106 and y 6 to 49, centred near (50, 27), so the glow
                // rises from the lower edge.
                p.AddEllipse(-5, (Height / 2) - 10, Width + 11, Height + 11);
                using (PathGradientBrush brush = new PathGradientBrush(p))
                {
                    if (isSelected)
                    {
                        brush.CenterColor = Color.FromArgb(mGlowAlpha, Color_Selected_Glow);
                        brush.SurroundColors = new[] { Color.FromArgb(0, Color_Selected_Glow) };
                    }
                    else
                    {
                        brush.CenterColor = Color.FromArgb(mGlowAlpha, Color_Glow);
                        brush.SurroundColors = new[] { Color.FromArgb(0, Color_Glow) };
                    }
                    g.FillPath(brush, p);
                }
            }
            g.ResetClip();
        }

        /// <summary>
        /// Text is laid out in a rectangle inset 8 px from the top-left corner, and TextCorrection
        /// widens it. On Linux the colour ignores TextColor: WhiteSmoke when unselected, black when
        /// selected.
        /// </summary>
        private void DrawText(Graphics g)
        {
            var strontext = StringFormatAlignment(TextAlign);

            var c = TextColor;

            if (Global.LinuxOS)
            {
                if (IsSelected == false)
                {
                    c = Color.WhiteSmoke;
                    
                }
                else
                {
                    c = Color.Black;
                }
            }
            // The layout height here is Height + 35, so middle alignment pushes the text below an
            // image drawn at the top. For example, Height 80 gives a layout from y 8 to 123,
            // centred near y 65.
            if (ImageAboveText)
            {
                Rectangle rtext = new Rectangle(8, 8, Width - 17 + TextCorrection, Height + 35);
                g.DrawString(ButtonText, Font, new SolidBrush(c), rtext, strontext);
            }
            else if (mvarImage != null)
            {
                // With an image beside the text, the width is not reduced by 17, so the layout
                // runs past the right edge before TextCorrection is applied.
                Rectangle rtext = new Rectangle(8, 8, Width + TextCorrection, Height - 17);
                g.DrawString(ButtonText, Font, new SolidBrush(c), rtext, strontext);
            }
            else

            {
                // With no image, the layout is inset 8 px on the left and 9 px on the right and
                // bottom.
                Rectangle rtext = new Rectangle(8, 8, Width - 17 + TextCorrection, Height - 17);
                g.DrawString(ButtonText, Font, new SolidBrush(c), rtext, strontext);
            }
        }

        /// <summary>
        /// With non-empty ControlText, the image is drawn as a square sized to fit. It sits 8 px
        /// from the left edge and is vertically centred, or 8 px from the top and horizontally
        /// centred when ImageAboveText is true. Without text, it is drawn unscaled in the centre of
        /// the button.
        /// </summary>
        private void DrawImage(Graphics g)
        {
            if (mvarImage != null)
            {
                var destImg = new Rectangle(0, 0, mvarImage.Size.Width, mvarImage.Height);
                if (ControlText != null && ControlText.Length > 0)
                {
                    //Exceeds the area to draw!
                    if ((destImg.Height + 8) > (Height - 8))
                    {
                        destImg.Width = destImg.Height = (Height - 16);
                    }
                    else
                    {
                        destImg.Width = destImg.Height = mvarImage.Width;
                    }

                    if (!ImageAboveText)
                    {
                        destImg.X = 8;
                        destImg.Y = (Height / 2) - (destImg.Height / 2);
                    }
                    else
                    {
                        destImg.Y = 8;
                        destImg.X = (Width / 2) - (destImg.Width / 2);
                    }
                    // The source rectangle is the whole image, taken in pixels, so the entire
                    // picture is scaled into destImg.
                    g.DrawImage(mvarImage, destImg, mvarImage.GetBounds(ref graphUnit), GraphicsUnit.Pixel);
                }
                else
                {
                    
                    g.DrawImage(mvarImage, (Width / 2) - (mvarImage.Width / 2), (Height / 2) - (mvarImage.Height / 2));
                }
            }
        }

        /// <summary>
        /// Clips to the same 1 px inset outline as the inner stroke. Callers must call ResetClip
        /// afterwards, as DrawBackground and DrawGlow do.
        /// </summary>
        private void SetClip(Graphics g)
        {
            Rectangle bounds = ClientRectangle;
            bounds.X++;
            bounds.Y++;
            bounds.Width -= 3;
            bounds.Height -= 3;
            using (GraphicsPath path = RoundRect(bounds, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
            {
                g.SetClip(path);
            }
        }

        /// <summary>
        /// The order sets the stacking: background and highlight at the bottom, then image, text
        /// and glow, with the two strokes drawn last so the borders sit on top. Any exception
        /// thrown by one step ends the remaining steps for that paint.
        /// </summary>
        private void FlexButton_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    DrawBackground(e.Graphics);
                    DrawHighlight(e.Graphics);
                    DrawImage(e.Graphics);
                    DrawText(e.Graphics);
                    DrawGlow(e.Graphics);
                    DrawOuterStroke(e.Graphics);
                    DrawInnerStroke(e.Graphics);
                }
            }
            catch (Exception)
            {
            }
        }

        private void FlexButton_Resize(object sender, EventArgs e)
        {
            try
            {
                // The region is 1 px larger than the client area on every side, so the rounded
                // window shape does not cut off the strokes drawn just inside it. Pixels outside
                // the corners belong to the parent, both for drawing and for mouse hits.
                Rectangle rgn = ClientRectangle;
                rgn.X -= 1;
                rgn.Y -= 1;
                rgn.Width += 2;
                rgn.Height += 2;
                using (GraphicsPath path = RoundRect(rgn, CornerRadius, CornerRadius, CornerRadius, CornerRadius))
                {
                    Region = new Region(path);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also runs on GotFocus. It marks the button as hovered and switches from fading out to
        /// fading in.
        /// </summary>
        private void FlexButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                mButtonState = State.Hover;
                mFadeOut.Stop();
                mFadeIn.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Also runs on LostFocus. The Flat style drops the glow to 0 at once instead of letting
        /// mFadeOut step it down.
        /// </summary>
        private void FlexButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                mButtonState = State.None;
                if (mButtonStyle == Style.Flat)
                    mGlowAlpha = 0;
                mFadeIn.Stop();
                mFadeOut.Start();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// SuppressSelect is one-shot: when true it skips selection for this click only and is then
        /// cleared. IsSelectable is persistent, and UnSelect turns it off.
        /// </summary>
        private void FlexButton_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!SuppressSelect && IsSelectable)
                {
                    IsSelected = true;
                }
                SuppressSelect = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The press is logged before the state changes. Stopping both timers holds the glow at
        /// full strength for non-Flat buttons while the button is down.
        /// </summary>
        private void FlexButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (LoggingEnabled)
                        DoLogging();
                    mButtonState = State.Pressed;
                    if (mButtonStyle != Style.Flat)
                        mGlowAlpha = 255;
                    mFadeIn.Stop();
                    mFadeOut.Stop();
                    Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With the Flat style the alpha is reset to 0 and then raised by one step, so a Flat
        /// button can show one tick of glow before it is reset. The timer stops once the alpha is
        /// clamped at 255.
        /// </summary>
        private void mFadeIn_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ButtonStyle == Style.Flat)
                    mGlowAlpha = 0;
                if ((mGlowAlpha + 30) >= 255)
                {
                    mGlowAlpha = 255;
                    mFadeIn.Stop();
                }
                else
                {
                    mGlowAlpha += 30;
                }
                Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fading from 255 passes 225, 195 … 15. The next step, 15 − 30 ≤ 0, clamps to 0 and stops
        /// the timer, again after nine ticks.
        /// </summary>
        private void mFadeOut_Tick(object sender, EventArgs e)
        {
            try
            {
                if (ButtonStyle == Style.Flat)
                    mGlowAlpha = 0;
                if ((mGlowAlpha - 30) <= 0)
                {
                    mGlowAlpha = 0;
                    mFadeOut.Stop();
                }
                else
                {
                    mGlowAlpha -= 30;
                }
                Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns to Hover without restarting mFadeIn, so the glow stays wherever MouseDown left
        /// it: 255 for non-Flat buttons.
        /// </summary>
        private void FlexButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    mButtonState = State.Hover;
                    mFadeIn.Stop();
                    mFadeOut.Stop();
                    Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unselect Button and Disable select mode.
        /// </summary>
        public void UnSelect()
        {
            // Clearing IsSelectable first means later clicks will not select the button again
            // until IsSelectable is set back to true.
            IsSelectable = false;
            IsSelected = false;

        }

        /// <summary>
        /// Writes a string with the logging message to the program log.
        /// </summary>
        private void DoLogging()
        {

            try
            {
                //--- Special Logging for Password ---

                if (Password_ID != Guid.Empty && Password_Category != null && Password_Category.Length > 0)
                {
                    var name = Password_Name ?? "";
                    if (name.Length == 0)
                    {
                        name = ControlText;
                    }
                    String sLogEntry = Password_Category + " " + name;
                    LogManager.GetInstance().AppendLogEntry(sLogEntry.Trim(), "AppLog", "Program", true);
                }
                else
                {
                    LogManager.GetInstance().AppendLogEntry(ControlText, "AppLog", "Program", true);
                }

            }
            catch (Exception ex)
            {
                // Failures are passed to Logger instead of being thrown, so the press-state change
                // that follows in FlexButton_MouseDown still runs.
                Logger.Log(ex, "", this);
            }
        }

        #region Additional properties and extentions
        /// <summary>
        /// Keeps the field and the Selectable control style in step. The constructor starts both as
        /// true.
        /// </summary>
        public bool CanGetFocus
        {
            get { return canGetFocus; }
            set
            {
                canGetFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        /// <summary>
        /// Alias for AutoSize, so it also triggers the Refresh in the override below.
        /// </summary>
        public bool IsAutoSizing
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set
            {
                base.AutoSize = value;
                Refresh();
            }
        }

        /// <summary>
        /// Added to the width of every text layout rectangle in DrawText; a negative value narrows
        /// it.
        /// </summary>
        public int TextCorrection { get; set; }

        /// <summary>
        /// A flag dictating whether logging should occur when the button is pressed by the user.
        /// </summary>
        public bool LoggingEnabled { get; set; }

        /// <summary>
        /// Flag that controls the image placement of the button to render the image above the text (defaults to the image
        /// centered above the text).
        /// </summary>
        public bool ImageAboveText { get; set; }

        public bool CenterText { get; set; }

        public bool IsSelectable { get; set; }

        public bool UseMouseOver { get; set; }

        public float GradientPosition { get; set; }

        /// <summary>
        /// Color of the buttons text color in the default state.
        /// </summary>
        public Color TextColor
        {
            get { return mTextColor; }
            set
            {
                mTextColor = value;

                OnResize(null);
            }
        }

        public Color Color { get; set; }  //this is the button color

        /// <summary>
        /// Color of the button when Control.Enabled = false.
        /// </summary>
        public Color Color_Disabled { get; set; }

        /// <summary>
        /// Border color
        /// </summary>
        public Color Color_Border { get; set; }

        /// <summary>
        /// Button Color during the mouse hover state.
        /// </summary>
        public Color Color_Hover { get; set; }

        /// <summary>
        /// Color of button glow during hover state.
        /// </summary>
        public Color Color_Glow
        {
            get { return mColor_Glow; }
            set
            {
                mColor_Glow = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Border color of the Selected button.
        /// </summary>
        public Color Color_Selected_Border { get; set; }

        /// <summary>
        /// The color of the button when Selected property equals true.
        /// </summary>
        public Color Color_Selected { get; set; }

        /// <summary>
        /// Button color when the user hovers the mouse over the selected button.
        /// </summary>
        public Color Color_Selected_Hover { get; set; }

        /// <summary>
        /// Selected glow color during the button hover state.
        /// </summary>
        public Color Color_Selected_Glow
        {
            get { return mColor_Selected_Glow; }
            set
            {
                mColor_Selected_Glow = value;
                Invalidate();
            }
        }

        /// <summary>
        /// To control the color of the text
        /// </summary>
        [Category("Text")]
        [Browsable(true)]
        [Description("The color with which the text is drawn."), DefaultValue(typeof(Color), "White")]
        public override Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Set or get the image to associate with the button.
        /// </summary>
        public Image ButtonImage
        {
            get { return mvarImage; }
            set
            {
                mvarImage = value;
                Refresh();
                BackImage = value;

                OnResize(null);
            }
        }

        /// <summary>
        /// Set or get the button selected state, true = selected, false = unselected.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                Refresh();
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                Refresh();
            }
        }


        [Localizable(true)]
        public string ControlText
        {
            get { return mvarText; }
            set
            {
                // The equality check ends the loop with Text. The Text setter calls back into
                // ControlText with the same value, which now matches mvarText, so the second call
                // returns immediately.
                if (mvarText != value)
                {
                    try
                    {
                        mvarText = value;
                        Text = value;
                        Refresh();
                        OnResize(null);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, "", this);
                    }
                }
            }
        }

        /// <summary>
        /// Setting Text to "OK" assigns base.Text and then calls ControlText("OK"), which stores
        /// the value and sets Text again. That second pass finds ControlText unchanged and returns.
        /// Both passes also set CenterText and ButtonText, so Text, ControlText and ButtonText all
        /// end up as "OK".
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ControlText = value;
                CenterText = true;
                ButtonText = value;
            }
        }

        /// <summary>
        /// Declared with new, so this runs only when called through a FlexButton reference; through
        /// a Control reference, the base property is used. When the parent's Tag reads "true" in
        /// any case, the parent's visibility is set to match the button's. Any exception is
        /// discarded.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                try
                {
                    if (!IsDisposed)
                        base.Visible = value;
                    if (Parent != null && Parent.Tag != null && Parent.Tag.ToString().ToLower(CultureInfo.InvariantCulture) == "true" && !Parent.IsDisposed)
                        Parent.Visible = value;
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion


        #region Password Functions

        public string Password_Category
        {
            get { return _strucPasswordInfo.Category; }
            set { _strucPasswordInfo.Category = value; }
        }

        public string Password_Name
        {
            get { return _strucPasswordInfo.Name; }
            set { _strucPasswordInfo.Name = value; }
        }

        /// <summary>
        /// Merges rather than replaces: a null Name or Category in the new value keeps the current
        /// one, while the ID is always taken from the new value.
        /// </summary>
        private strucPasswordInfo Password_Info
        {
            get { return _strucPasswordInfo; }
            set
            {
                if (value.Name == null)
                    value.Name = _strucPasswordInfo.Name;

                if (value.Category == null)
                    value.Category = _strucPasswordInfo.Category;

                _strucPasswordInfo = value;
            }
        }

        public Guid Password_ID
        {
            get { return _strucPasswordInfo.ID; }
            set { _strucPasswordInfo.ID = value; }
        }

        /// <summary>
        /// Returns a copy of the struct, because it is a value type, so changes to the result do
        /// not reach the button.
        /// </summary>
        public strucPasswordInfo GetPasswordInfo()
        {
            return _strucPasswordInfo;
        }

        /// <summary>
        /// Replaces the whole struct, nulls included, unlike the merging Password_Info setter.
        /// </summary>
        public void SetPasswordInfo(strucPasswordInfo passwordInfo)
        {
            _strucPasswordInfo = passwordInfo;
        }
        #endregion
        #region PrinterGroup Interface
        public string PrinterGroup_Category
        {
            get { return m_strucPrinterGroupInfo.Category; }
            set { m_strucPrinterGroupInfo.Category = value; }
        }

        public string PrinterGroup_Name
        {
            get { return m_strucPrinterGroupInfo.Name; }
            set { m_strucPrinterGroupInfo.Name = value; }
        }

        /// <summary>
        /// Same merge rule as Password_Info: a null Name or Category keeps the stored value, and
        /// the ID is always overwritten.
        /// </summary>
        private strucPrinterGroupInfo PrinterGroup_Info
        {
            get { return m_strucPrinterGroupInfo; }
            set
            {
                if (value.Name == null)
                    value.Name = m_strucPrinterGroupInfo.Name;

                if (value.Category == null)
                    value.Category = m_strucPrinterGroupInfo.Category;

                m_strucPrinterGroupInfo = value;
            }
        }

        public Guid PrinterGroup_ID
        {
            get { return m_strucPrinterGroupInfo.ID; }
            set { m_strucPrinterGroupInfo.ID = value; }
        }

        /// <summary>
        /// Returns a copy of the struct; use SetPrinterGroupInfo or the PrinterGroup_* properties
        /// to change the stored data.
        /// </summary>
        public strucPrinterGroupInfo GetPrinterGroupInfo()
        {
            return m_strucPrinterGroupInfo;
        }

        /// <summary>
        /// Overwrites every member, including with nulls, unlike the merging PrinterGroup_Info
        /// setter.
        /// </summary>
        public void SetPrinterGroupInfo(strucPrinterGroupInfo printerGroupInfo)
        {
            m_strucPrinterGroupInfo = printerGroupInfo;
        }
        #endregion
    }
}
