/*
 * Shows one note's title and description in its own window, copying them into its boxes once at
 * construction. Later edits in the main window do not update it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Notes
{
    /// <summary>
    /// Логика взаимодействия для NoteWindow.xaml
    /// </summary>
    public partial class NoteWindow : Window
    {
        private Note notew;
        public NoteWindow(Note note)
        {
            InitializeComponent();
            notew = note;
            NoteTitleBox.Text = note.Title;
            NoteDiscriptionBox.Text = note.Discription;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
