using System;
using System.Windows.Forms;
using System.Drawing;

namespace hospital.Pharmacy
{
    public partial class Pharmacy_Home
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Pharmacy_Home
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(800, 500);
            this.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Pharmacy_Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pharmacy";
            this.ResumeLayout(false);
        }
    }
}
