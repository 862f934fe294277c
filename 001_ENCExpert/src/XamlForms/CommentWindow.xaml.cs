/*
 * Dialog that edits the comment of a Title object in place: the text box starts with its current
 * comment, and the button writes the text back and closes with DialogResult true.
 */
using System.Windows;

namespace ENCExpert.XamlForms
{
    public partial class CommentWindow : Window
    {
        private readonly ENCExpert.ViewModel.Title Title1;

        public CommentWindow(ENCExpert.ViewModel.Title title)
        {
            Title1 = title;
            InitializeComponent();

            Title = "Пометка по " + Title1.Name + " " + Title1.No;

            textBox.Text = Title1.Comment;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Title1.Comment = textBox.Text;
            DialogResult = true;
        }
    }
}
