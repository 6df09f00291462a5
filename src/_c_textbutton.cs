/*
 * A user control that draws a text caption over a full-size picture surface and can show a second,
 * smaller picture on top of it. Clicks on either picture box are passed on through the control's
 * own Click event. The text is drawn in the paint handler of the full-size picture box, at the
 * offsets held in TextMargins. When the control loads, it clips itself to a rounded rectangle if
 * A_circular is already true at that point; the clipping uses the size the control has at that
 * moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace iis7ServerManagementTools.solvonix
{
	public class _c_textbutton : System.Windows.Forms.UserControl
	{
		#region Designer

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 显示样式
        /// </summary>
		[Category("09wl"), Browsable(true), Description("文字显示样式")]
		public System.Drawing.Font A_Fonta
        {
            // The paint handler reads this font on every repaint; setting it does not invalidate,
            // so a new value shows on the next repaint.
            get { return m_Font; }
            set { m_Font = value; }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [Category("09wl"), Browsable(true), Description("字体颜色")]
        public System.Drawing.Color A_Colora
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        [Category("09wl"), Browsable(true), Description("显示文字")]
        public string A_text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// 间距
        /// </summary>
        [Category("09wl"), Browsable(true), Description("字体与边框间距右侧 顶部")]
        public string[] TextMargins
        {
            // Index 0 is the x offset and index 1 the y offset of the text; both are parsed with
            // float.Parse on every paint, so the array needs at least two numeric strings.
            get { return m_jianju; }
            set { m_jianju = value; }
        }


        /// <summary>
        /// 显示小图片
        /// </summary>
        [Category("09wl"), Browsable(true), Description("是否显示小图片")]
        public bool A_pictureBox2bool
        {
            // Starts false in InitializeComponent, so the small picture is hidden until this is
            // set.
            get { 
                return this.pictureBox2.Visible; 
            }
            set {
                pictureBox2.Visible = value ;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        [Category("09wl"), Browsable(true), Description("小图片")]
        public System.Drawing.Image A_pictureBox2img
        {
            get
            {
                return this.pictureBox2.Image;
            }
            set
            {
                this.pictureBox2.Image = value;
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        [Category("09wl"), Browsable(true), Description("位置")]
        public System.Windows.Forms.DockStyle A_pictureBox2Dock
        {
            get
            {
                return this.pictureBox2.Dock;
            }
            set
            {
                this.pictureBox2.Dock = value;
            }
        }

        /// <summary>
        /// 大小模式
        /// </summary>
        [Category("09wl"), Browsable(true), Description("位置和大小")]
        public System.Windows.Forms.PictureBoxSizeMode A_pictureBox2SizeMode
        {
            get
            {
                return this.pictureBox2.SizeMode;
            }
            set
            {
                pictureBox2.SizeMode = value;
            }
        }

        /// <summary>
        /// 大小
        /// </summary>
        [Category("09wl"), Browsable(true), Description("位置和大小")]
        public System.Drawing.Size A_pictureBox2Size
        {
            get
            {
                return this.pictureBox2.Size;
            }
            set
            {
                pictureBox2.Size = value;
            }
        }

        /// <summary>
        /// 与容器  沿  … 边缘保留距离
        /// </summary>
        [Category("09wl"), Browsable(true), Description("与容器边沿")]
        public System.Windows.Forms.AnchorStyles A_pictureBox2Anchor
        {
            get
            {
                return this.pictureBox2.Anchor;
            }
            set
            {
                pictureBox2.Anchor = value;
            }
        }

        /// <summary>
        /// 与容器  上边缘保留距离
        /// </summary>
        [Category("09wl"), Browsable(true), Description("与容器边沿")]
        public System.Drawing.Point A_pictureBox2Location
        {
            get
            {
                return this.pictureBox2.Location;
            }
            set
            {
                pictureBox2.Location = value;
            }
        }


        /// <summary>
        /// 是否圆
        /// </summary>
        [Category("09wl"), Browsable(true), Description("是否是圆角")]
        public bool A_circular
        {
            get { return m_circular; }
            set { m_circular = value; }
        }
        #endregion

        #region 属性
        /// <summary>
        /// Default caption font, used until A_Fonta is assigned.
        /// </summary>
        private System.Drawing.Font m_Font = new Font("微软雅黑", 8, FontStyle.Regular);    //显示文字的样式
        private Color m_Color = Color.FromArgb(255, 255, 255);  // 显示文字的颜色
        string m_Text = "";     // 显示的文本
        /// <summary>
        /// With these defaults the text origin lands at (12, 12) inside textButton1.
        /// </summary>
        string[] m_jianju = new string[] { "12", "12" }; // 字体和右侧的间距
        /// <summary>
        /// Only the Load handler reads this, so setting it after the control has loaded changes
        /// nothing unless SetWindowRegion is called.
        /// </summary>
        bool m_circular = false;
        #endregion

        #region basic
        public _c_textbutton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooked to textButton1's Paint, not the control's, so the text is drawn in textButton1's
        /// coordinates on top of its stretched image.
        /// </summary>
        private void _c_textbutton_Paint(object sender, PaintEventArgs e)
        {
            // 显示文字
            using (SolidBrush brush = new SolidBrush(this.A_Colora))
                e.Graphics.DrawString(this.A_text, this.A_Fonta, brush, float.Parse(this.TextMargins[0]), float.Parse(this.TextMargins[1]));
        }

        private void textButton1_Click(object sender, EventArgs e)
        {
            // InitializeComponent subscribes _c_textbutton_Click to this event, so it always has
            // at least that handler. The sender passed on is textButton1, not the control.
            Click(sender, e);
        }

        private void _c_textbutton_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Load runs before the control is first shown, so the rounded region is built from the
        /// size set by then.
        /// </summary>
        private void _c_textbutton_Load(object sender, EventArgs e)
        {
            // 修改 显示样式 是否圆角
            if (this.A_circular)
            {
                this.SetWindowRegion();
            }
        }

        /// <summary>
        /// 改画说明
        /// </summary>
        public void SetWindowRegion()
        {
            GraphicsPath GraphPath;
            // For the designer size this rectangle is 343 by 167.
            System.Drawing.Rectangle rect = new Rectangle(0, 0,this.Width, this.Height);
            // A diameter of 10 gives corners with a radius of 5 pixels.
            GraphPath = GetRoundedRect(rect, 10);
            // The region is not rebuilt on resize; a later size change keeps the old outline until
            // this method runs again.
            this.Region = new Region(GraphPath);
        }

        /// <summary>
        /// Traces one 10-by-10 square around the corners clockwise: top-left (180 to 270 degrees),
        /// top-right, bottom-right, bottom-left. It moves only X or Y between arcs, so every square
        /// keeps the same size. For 343 by 167 the squares start at (0,0), (333,0), (333,157) and
        /// (0,157).
        /// </summary>
        private GraphicsPath GetRoundedRect(Rectangle rect, int diameter)
        {
            GraphicsPath GraphPath = new GraphicsPath();

            Rectangle arcRect;
            arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphPath.AddArc(arcRect, 180, 90);  //左上角

            arcRect.X = rect.Right - diameter;
            GraphPath.AddArc(arcRect, 270, 90);  //右上角

            arcRect.Y = rect.Bottom - diameter;
            GraphPath.AddArc(arcRect, 0, 90);  //右下角

            arcRect.X = rect.Left;
            GraphPath.AddArc(arcRect, 90, 90);  //左下角
            // Closes the figure, which adds the straight left edge between the last and first
            // arcs.
            GraphPath.CloseFigure();


            return GraphPath;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // pictureBox2 was added to Controls before textButton1, so it sits on top and takes
            // clicks where the two overlap; the sender passed on is pictureBox2.
            Click(sender,e);
        }
        
#endregion

        /// <summary>
        /// 资源回收
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组建设置相关

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textButton1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.textButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // textButton1
            // 
            this.textButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textButton1.Location = new System.Drawing.Point(0, 0);
            this.textButton1.Name = "textButton1";
            this.textButton1.Size = new System.Drawing.Size(343, 167);
            this.textButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.textButton1.TabIndex = 0;
            this.textButton1.TabStop = false;
            this.textButton1.Click += new System.EventHandler(this.textButton1_Click);
            this.textButton1.Paint += new System.Windows.Forms.PaintEventHandler(this._c_textbutton_Paint);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Location = new System.Drawing.Point(137, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(105, 98);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // _c_textbutton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.textButton1);
            this.Name = "_c_textbutton";
            this.Size = new System.Drawing.Size(343, 167);
            this.Load += new System.EventHandler(this._c_textbutton_Load);
            this.Click += new System.EventHandler(this._c_textbutton_Click);
            ((System.ComponentModel.ISupportInitialize)(this.textButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Docked to fill the control with StretchImage; it is both the main click surface and the
        /// place the caption is drawn.
        /// </summary>
        private System.Windows.Forms.PictureBox textButton1;
        /// <summary>
        /// The optional overlay picture; all of the A_pictureBox2 properties read from it and write
        /// to it directly.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox2;
		#endregion
	}
}
