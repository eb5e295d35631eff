/*
 * Slider2D is a WinForms control for picking two float values by dragging a small handle panel
 * inside a bordered background panel. Mouse events from both panels go to the same three handlers.
 * A press records a start point, and each move past a 2-pixel dead zone repositions the handle,
 * maps its centre to ValueX and ValueY, and raises ValueChanged. Setting ValueX or ValueY from
 * code works the other way and moves the handle, unless the control is still being constructed or
 * the set comes from the drag path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace external_dev_window
{
    public partial class Slider2D : UserControl
    {
        /// <summary>
        /// With the default 128x128 background and 8x8 handle, the 0.5 values match the designer's
        /// handle position: 0.5 * 128 - 4 = 60.
        /// </summary>
        public Slider2D()
        {
            this.MinValueX = 0.0f;
            this.MinValueY = 0.0f;
            this.MaxValueX = 1.0f;
            this.MaxValueY = 1.0f;
            this.ValueX = 0.5f; // set to avg since the standard set does nothing if initialized is false.
            this.ValueY = 0.5f; // set to avg since the standard set does nothing if initialized is false.
            InitializeComponent();
            this.initialized = true;
        }

        /// <summary>
        /// Keeps the value setters from touching the panels before InitializeComponent has created
        /// them.
        /// </summary>
        private bool initialized = false;

        bool mouseDown = false;
        bool mouseInsideThreshold = false;
        Point mouseDownPoint = new Point(0, 0);

        /// <summary>
        /// The start point is stored in bgPanel coordinates, so a press on the handle is offset by
        /// the handle's location.
        /// </summary>
        private void bgPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            this.mouseInsideThreshold = true;
            if (sender == handlePanel)
                this.mouseDownPoint = new Point(this.handlePanel.Location.X + e.Location.X, this.handlePanel.Location.Y + e.Location.Y);
            else
                this.mouseDownPoint = e.Location;
        }
        private void bgPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                if (this.mouseInsideThreshold)
                {
                    // A press that moves no more than 2 pixels on either axis leaves the handle
                    // and the values unchanged.
                    // mouseDownPoint is in bgPanel's coordinates, so compare the pointer there too.
                    Point point = sender == handlePanel ? new Point(this.handlePanel.Location.X + e.X, this.handlePanel.Location.Y + e.Y) : e.Location;
                    if (Math.Abs(point.X - this.mouseDownPoint.X) > 2 || Math.Abs(point.Y - this.mouseDownPoint.Y) > 2)
                    {
                        // Once the pointer leaves the dead zone, dragging stays active until the
                        // next press resets this flag.
                        this.mouseInsideThreshold = false;
                    }
                }

                if (!this.mouseInsideThreshold)
                {
                    Point location;
                    if (sender == handlePanel) // e.Location is relative to bgPanel or handlePanel, depending on who sent us this event.
                        location = new Point(this.handlePanel.Location.X + e.Location.X - this.handlePanel.Width / 2, this.handlePanel.Location.Y + e.Location.Y - this.handlePanel.Height / 2);
                    else
                        location = new Point(e.Location.X - this.handlePanel.Width / 2, e.Location.Y - this.handlePanel.Height / 2);

                    // This should be here so negative locations don't get sent to the setValuesBasedOnHandleLocation function
                    if (location.X < -this.handlePanel.Width / 2) location.X = -this.handlePanel.Width / 2;
                    // These clamps keep the handle centre inside bgPanel; with a 128-pixel
                    // background and an 8-pixel handle, X stays within -4 to 124.
                    if (location.Y < -this.handlePanel.Height / 2) location.Y = -this.handlePanel.Height / 2;
                    if (location.X > this.bgPanel.Width - this.handlePanel.Width / 2) location.X = this.bgPanel.Width - this.handlePanel.Width / 2;
                    if (location.Y > this.bgPanel.Height - this.handlePanel.Height / 2) location.Y = this.bgPanel.Height - this.handlePanel.Height / 2;

                    // The handle is moved first because the values are derived from its location.
                    this.handlePanel.Location = location;
                    setValuesBasedOnHandleLocation();
                }
            }
        }
        private void bgPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;

            if (sender == handlePanel)
                this.mouseDownPoint = new Point(this.handlePanel.Location.X + e.Location.X, this.handlePanel.Location.Y + e.Location.Y);
            else
            this.mouseDownPoint = e.Location;
        }

        /// <summary>
        /// Maps each value to the handle's top-left corner so that the handle centre sits on the
        /// value's fraction of the background; for example, 0.25 in 0 to 1 on 128 pixels gives 32 -
        /// 4 = 28. An axis whose maximum is not above its minimum places the handle at 0.
        /// </summary>
        private void setHandleLocationBasedOnValues()
        {
            int x = 0;
            int y = 0;
            if (this.MaxValueX > this.MinValueX)
            {
                float factorX = (this.ValueX - this.MinValueX) / (this.MaxValueX - this.MinValueX);
                x = (int)(factorX * this.bgPanel.Width) - this.handlePanel.Width / 2;
            }

            if (this.MaxValueY > this.MinValueY)
            {
                float factorY = (this.ValueY - this.MinValueY) / (this.MaxValueY - this.MinValueY);
                y = (int)(factorY * this.bgPanel.Height) - this.handlePanel.Height / 2;
            }

            handlePanel.Location = new Point(x, y);
        }

        /// <summary>
        /// Set while a drag writes the values, so the setters don't move the handle back to a
        /// rounded position.
        /// </summary>
        private bool insideUserHandleSet = false;

        /// <summary>
        /// Inverse of setHandleLocationBasedOnValues; for example, handle X 60 with width 8 gives
        /// (60 + 4) / 128 = 0.5, which is 0.5 in a 0 to 1 range.
        /// </summary>
        private void setValuesBasedOnHandleLocation()
        {
            this.insideUserHandleSet = true;
            float oldValueX = this.ValueX;
            float oldValueY = this.ValueY;

            float factorX = (float)(handlePanel.Location.X + handlePanel.Width / 2) / bgPanel.Width;
            if (factorX < 0.0f) factorX = 0.0f;
            if (factorX > 1.0f) factorX = 1.0f;
            ValueX = this.MinValueX + factorX * (this.MaxValueX - this.MinValueX);

            float factorY = (float)(handlePanel.Location.Y + handlePanel.Height / 2) / bgPanel.Height;
            if (factorY < 0.0f) factorY = 0.0f;
            if (factorY > 1.0f) factorY = 1.0f;
            ValueY = this.MinValueY + factorY * (this.MaxValueY - this.MinValueY);
            this.insideUserHandleSet = false;

            // The event fires only when a drag actually changes at least one value.
            if (oldValueX != this.ValueX || oldValueY != this.ValueY)
            {
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Changing a range does not move the handle until a value is next set.
        /// </summary>
        public float MinValueX { get; set; }
        public float MaxValueX { get; set; }
        public float MinValueY { get; set; }
        public float MaxValueY { get; set; }

        private float valueX;
        public float ValueX
        {
            get
            {
                return this.valueX;
            }
            set
            {
                this.valueX = value;
                // A set from code moves the handle right away but does not raise ValueChanged.
                if (this.initialized && !this.insideUserHandleSet)
                    setHandleLocationBasedOnValues();
            }
        }

        private float valueY;
        public float ValueY
        {
            get
            {
                return this.valueY;
            }
            set
            {
                this.valueY = value;
                if (this.initialized && !this.insideUserHandleSet)
                    setHandleLocationBasedOnValues();
            }
        }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e)
        {
            // Copying the delegate first means the null check and the call act on the same handler
            // list.
            EventHandler handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
