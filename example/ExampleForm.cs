/*
 * Builds a window with two _c_textbutton controls, one captioned with text margins and one
 * circular with a small icon, and writes each click to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using iis7ServerManagementTools.solvonix;

namespace example
{
    // A form holding two _c_textbuttons, set up in code the way a designer sets them.
    public class ExampleForm : Form
    {
        private _c_textbutton captionButton;
        private _c_textbutton roundButton;

        public ExampleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.captionButton = new _c_textbutton();
            this.roundButton = new _c_textbutton();
            this.SuspendLayout();
            // 
            // captionButton
            // 
            this.captionButton.A_text = "Caption";
            this.captionButton.A_Fonta = new Font(FontFamily.GenericSansSerif, 16F, FontStyle.Bold);
            this.captionButton.A_Colora = Color.White;
            this.captionButton.TextMargins = new string[] { "20", "20" };
            this.captionButton.BackColor = Color.SteelBlue;
            this.captionButton.Location = new Point(12, 12);
            this.captionButton.Name = "captionButton";
            this.captionButton.Size = new Size(200, 70);
            this.captionButton.Click += new EventHandler(this.button_Click);
            // 
            // roundButton
            // 
            this.roundButton.A_circular = true;
            this.roundButton.A_pictureBox2img = SystemIcons.Information.ToBitmap();
            this.roundButton.A_pictureBox2SizeMode = PictureBoxSizeMode.StretchImage;
            this.roundButton.A_pictureBox2Size = new Size(32, 32);
            this.roundButton.A_pictureBox2Location = new Point(150, 19);
            this.roundButton.A_pictureBox2bool = true;
            this.roundButton.A_text = "Round";
            this.roundButton.BackColor = Color.SeaGreen;
            this.roundButton.Location = new Point(12, 100);
            this.roundButton.Name = "roundButton";
            this.roundButton.Size = new Size(200, 70);
            this.roundButton.Click += new EventHandler(this.button_Click);
            // 
            // ExampleForm
            // 
            this.ClientSize = new Size(224, 182);
            this.Controls.Add(this.captionButton);
            this.Controls.Add(this.roundButton);
            this.Name = "ExampleForm";
            this.Text = "_c_textbutton";
            this.ResumeLayout(false);
        }

        // The control forwards the clicked picture (its face or its small icon) as sender.
        private void button_Click(object sender, EventArgs e)
        {
            // The cast needs sender to be a Control; its Parent is then the _c_textbutton that
            // holds the clicked picture.
            Control clicked = (Control)sender;
            Console.WriteLine("clicked " + clicked.Parent.Name + ", sender " + clicked.Name + " (" + clicked.GetType().Name + ")");
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }
}
