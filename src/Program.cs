/*
 * Starts a Windows Forms window whose only control is a property grid filling it, editing the
 * properties of a new MainViewModel.
 */
using System;
using System.Windows.Forms;
using YoutubeUploader.ViewModel;

namespace YoutubeUploader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "YoutubeUploader" };
            form.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = new MainViewModel() });
            Application.Run(form);
        }
    }
}
