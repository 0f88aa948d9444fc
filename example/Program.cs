/*
 * Shows each image file named on the command line in a zooming window, one per second, by feeding
 * the file's bytes to a Display and printing the size of whatever it passes on.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Masslets;
using Masslets.ImageProcess;

class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form();
        PictureBox box = new PictureBox();
        box.Dock = DockStyle.Fill;
        box.SizeMode = PictureBoxSizeMode.Zoom;
        form.Controls.Add(box);

        Display display = new Display();
        display.SetDisplayInf(box, box.Width, box.Height);
        display.DataReadyEvent += delegate(Object sender, MassletEventArgs e)
        {
            Console.WriteLine("passed on " + e.mData.Length + " bytes");
        };
        MassletDataReadyEventHandler input = ((DataInput)display).GetSubscriber();

        form.Shown += delegate
        {
            // Files are fed from a separate thread, started once the form is shown, so the message
            // loop run below stays responsive.
            new Thread(delegate()
            {
                foreach (string file in args)
                {
                    try
                    {
                        input(null, new MassletEventArgs(File.ReadAllBytes(file)));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(file + ": " + ex.Message);
                    }
                    // The pause keeps each image on screen for about a second, including after a
                    // file that failed.
                    Thread.Sleep(1000);
                }
            }).Start();
        };
        Application.Run(form);
    }
}
