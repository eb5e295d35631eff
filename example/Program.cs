/*
 * Builds a form holding one Slider2D whose X runs from -1 to 1 and Y from 0 to 100, starts it at
 * (0, 50), and shows both values in the title whenever ValueChanged is raised.
 */
using System;
using System.Windows.Forms;

namespace external_dev_window
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Slider2D example";
            Slider2D slider = new Slider2D();
            slider.MinValueX = -1.0f;
            slider.MaxValueX = 1.0f;
            slider.MinValueY = 0.0f;
            slider.MaxValueY = 100.0f;
            slider.ValueX = 0.0f;
            slider.ValueY = 50.0f;
            slider.ValueChanged += (sender, e) => form.Text = "X = " + slider.ValueX + ", Y = " + slider.ValueY;
            form.Controls.Add(slider);
            Application.Run(form);
        }
    }
}
