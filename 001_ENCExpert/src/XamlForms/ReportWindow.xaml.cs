/*
 * Dialog that saves a report: it copies a .000 file and a .vld file, plus an optional comment,
 * into a per-file folder under Reports next to the executable. It then tells the user whether that
 * worked.
 */
using System;
using System.IO;
using System.Windows;

namespace ENCExpert.XamlForms
{
    /// <summary>
    /// Interaction logic for ReportWindow.xaml
    /// </summary>
    public partial class ReportWindow : Window
    {
        private readonly string File000;
        private readonly string FileVld;
        public ReportWindow(string file000, string fileVld, string comment)
        {
            // The paths are stored before InitializeComponent. textBox only exists after that
            // call, so the comment is set afterwards.
            File000 = file000;
            FileVld = fileVld;

            InitializeComponent();

            textBox.Text = comment;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (CreateRepot())
            {
                MessageBox.Show("Отчет сформирован", "Успех", MessageBoxButton.OK);
            }
            else
            {
                MessageBox.Show("Во время формирования отчета произошла ошибка", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // The dialog result is true whether or not the report was created.
            DialogResult = true;
            Close();
        }

        private bool CreateRepot()
        {
            try
            {
                var fi000 = new FileInfo(File000);
                var fiVld = new FileInfo(FileVld);
                if (!fi000.Exists || !fiVld.Exists) return false;

                var exPath = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
                // The folder name is the file name up to its first dot. For example, "US5AB1.000"
                // gives "US5AB1", and the files land in Reports/US5AB1/N as US5AB1.000 and
                // US5AB1.vld.
                var s = fi000.Name.Split('.')[0];
                // The timestamp uses a two-digit year, then month, day, 12-hour hour and minute.
                var exRepo = Path.Combine(exPath, "Reports", "z_" + s + "_" + DateTime.Now.ToString("yyMMddhhmm"));
                if (Directory.Exists(exRepo))
                    Directory.Delete(exRepo, true);

                exRepo = Path.Combine(exPath, "Reports", s, "N");
                Directory.CreateDirectory(exRepo);

                var new000 = Path.Combine(exPath, "Reports", s, "N", s + ".000");
                var newVld = Path.Combine(exPath, "Reports", s, "N", s + ".vld");
                // CopyTo without overwrite throws if the target file already exists. That
                // exception, like any other here, makes the method return false.
                fi000.CopyTo(new000);
                fiVld.CopyTo(newVld);

                if (textBox.Text != string.Empty)
                {
                    using (var stream = new StreamWriter(Path.Combine(exPath, "Reports", s, "N", "comment.txt"), false))
                    {
                        stream.WriteLine(textBox.Text);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
