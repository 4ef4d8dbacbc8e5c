/*
 * Keeps a list of notes in ApplicationData.xml and lets the user create, edit, delete and view
 * them in a WPF window that can hide to a tray icon. The constructor loads every note element into
 * noteList. Window_Loaded then fills the NoteList control with their titles, so noteList and
 * NoteList.Items hold the same notes at the same indexes. The create, save, cancel and selection
 * handlers share editState to decide whether Save appends a new note or rewrites the selected one.
 * Each write reloads the file, changes it and saves it back. Captions follow a language stored in
 * application settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Security.Cryptography;

namespace Notes
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Notes in file order. Index i here matches item i in the NoteList control, and the
        /// selection, show, edit and delete code all rely on that.
        /// </summary>
        private List<Note> noteList = new List<Note>();
        /// <summary>
        /// NewCreated means the boxes hold a note not yet written, so Save appends it.
        /// AldreadyCreated means Save rewrites the selected note.
        /// </summary>
        private enum EditStatements { NewCreated, AldreadyCreated }
        private EditStatements editState = EditStatements.NewCreated;
        private System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
        private NotifyIcon notifyIcon = new System.Windows.Forms.NotifyIcon();
        public string CreateNewNoteText;
        public string DeleteNoteText;
        public string SaveNoteText;
        public string CancelCreatingText;
        public string ShowNoteText;
        public string TitleText;
        public string DiscriptionText;

        /// <summary>
        /// DisplayNotes must run before the window loads, because Window_Loaded copies noteList
        /// into the list control. SetLanguage comes after InitializeComponent because it sets
        /// captions on the named controls.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            DisplayNotes();
            AddToTaskBar();
            SetLanguage();
            CreateNewNoteText = "Создать";

        }
        /// <summary>
        /// Only the exact values Russian and English change the captions. Any other stored value
        /// leaves the captions as they are.
        /// </summary>
        private void SetLanguage()
        {
           if(FinalProject.Properties.Settings.Default.Language == "Russian")
            {
                NewNoteButton.Content = "Создать";
                DeleteNoteButton.Content = "Удалить";
                SaveNoteButton.Content = "Cохранить";
                CancelButton.Content = "Отменить";
                ShowNoteButton.Content = "Показать";
                NoteTitleLabel.Text = "Заголовок";
                NoteDiscriptionLabel.Text = "Описание";
            }

           if(FinalProject.Properties.Settings.Default.Language == "English")
            {
                NewNoteButton.Content = "New";
                DeleteNoteButton.Content = "Delete";
                SaveNoteButton.Content = "Save";
                CancelButton.Content = "Cancel";
                ShowNoteButton.Content = "Show";
                NoteTitleLabel.Text = "Title";
                NoteDiscriptionLabel.Text = "Discription";
            }


        }
        /// <summary>
        /// Stores the choice in the application settings and saves them, then applies the captions
        /// at once.
        /// </summary>
        private void RussianSelected(object e, EventArgs args)
        {
            FinalProject.Properties.Settings.Default.Language = "Russian";
            FinalProject.Properties.Settings.Default.Save();
            SetLanguage();
        }

        private void EnglishSelected(object e, EventArgs args)
        {
            FinalProject.Properties.Settings.Default.Language = "English";
            FinalProject.Properties.Settings.Default.Save();
            SetLanguage();
        }
        /// <summary>
        /// Hides the tray icon before closing, so it does not stay in the notification area after
        /// the window is gone.
        /// </summary>
        private void closeMenuItem_Clicked(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            this.Close();
        }

        /// <summary>
        /// Loads the icon from notifyIcon.ico, relative to the working directory. The icon stays
        /// hidden until Window_StateChanged sees a minimize.
        /// </summary>
        private void AddToTaskBar()
        {
            notifyIcon.Icon = new System.Drawing.Icon("notifyIcon.ico");
                notifyIcon.Visible = false;
                notifyIcon.DoubleClick +=
                    new EventHandler(notifyIcon_DoubleClick);

                notifyIcon.ContextMenu = this.contextMenu;
        }

        /// <summary>
        /// Reverses Window_StateChanged: it restores the window, hides the tray icon and puts the
        /// window back in the taskbar.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Normal;
            notifyIcon.Visible = false;
            this.ShowInTaskbar = true;
        }

       
        /// <summary>
        /// Only minimizing is handled. Other state changes leave the taskbar entry and the tray
        /// icon as they are.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                this.notifyIcon.Visible = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            foreach(var note in noteList)
            {
                NoteList.Items.Add(note.Title);
            }
        }

        /// <summary>
        /// Enters new-note mode. The list and the New and Delete buttons are locked, so the
        /// selection cannot change under the unsaved note until Save or Cancel.
        /// </summary>
        private void CreateNewNote(object sender, RoutedEventArgs e)
        {
            NoteList.IsEnabled = false;
            NoteTitleBox.IsReadOnly = false;
            NewNoteButton.IsEnabled = false;
            DeleteNoteButton.IsEnabled = false;
            CancelButton.IsEnabled = true;
            NoteDiscriptionBox.IsReadOnly = false;
            NoteTitleBox.Clear();
            NoteDiscriptionBox.Clear();
            editState = EditStatements.NewCreated;
        }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            notifyIcon.Visible = false;
            this.Close();
        }
        private void MinimizeWindow(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
           
        }

        /// <summary>
        /// Opens a separate window for the note at the selected index. Because noteList and the
        /// list control share indexes, this is the highlighted note.
        /// </summary>
        private void ShowNoteWindow(object sender, RoutedEventArgs e)
        {
            NoteWindow noteWindow = new NoteWindow(noteList[NoteList.SelectedIndex]);
            noteWindow.Show();
            
        }

        /// <summary>
        /// Does nothing unless a new note is being created. It leaves new-note mode without writing
        /// anything.
        /// </summary>
        private void Cancel(object sender, RoutedEventArgs e)
        {
            if (editState == EditStatements.NewCreated)
            {
                NewNoteButton.IsEnabled = true;
                DeleteNoteButton.IsEnabled = true;
                NoteList.IsEnabled = true;
                editState = EditStatements.AldreadyCreated;
                NoteTitleBox.Clear();
                NoteDiscriptionBox.Clear();
                // The note still selected is shown again, so a Save after Cancel does not write
                // the cleared boxes over it.
                NoteSelected(this, null);
            }
        }

        /// <summary>
        /// Loads the selected note into the editable boxes and switches Save to edit mode. With no
        /// selection (index -1) the boxes keep their text. Cancel calls this directly with null
        /// arguments, which works because neither argument is read.
        /// </summary>
        public void NoteSelected(object sender, SelectionChangedEventArgs e)
        {
            if (NoteList.SelectedIndex > -1)
            {
                editState = EditStatements.AldreadyCreated;
                NoteTitleBox.IsReadOnly = false;
                ShowNoteButton.IsEnabled = true;
                NoteDiscriptionBox.IsReadOnly = false;
                NoteTitleBox.Text = noteList[NoteList.SelectedIndex].Title;
                NoteDiscriptionBox.Text = noteList[NoteList.SelectedIndex].Discription;
            }
        }

        /// <summary>
        /// Returns 32 bytes from the system cryptographic generator as Base64. The 32 bytes form
        /// ten full groups of three plus one group of two, which gives 11 × 4 = 44 characters
        /// ending in one '='.
        /// </summary>
        private string GenerateID()
        {
            byte[] buff = new byte[32];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buff);
            }
            return System.Convert.ToBase64String(buff);
        }
        /// <summary>
        /// Finds the note element whose id child equals the selected note's Id, detaches it, sets
        /// its title and discription children from the boxes and appends it again. In the file, the
        /// edited note therefore moves to the end of the root. noteList and the list item are
        /// updated in place and keep their positions.
        /// </summary>
        private void EditData()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement currentNote = null;
            doc.Load("ApplicationData.xml");
            XmlElement docRoot = doc.DocumentElement;
            
            
            foreach(XmlElement node in docRoot)
            {
                foreach(XmlNode element in node)
                {
                    if ((element.Name == "id")&(element.InnerText == noteList[NoteList.SelectedIndex].Id))
                    {
                        currentNote = node;
                        docRoot.RemoveChild(node);
                        // This break only leaves the inner loop over the note's children.
                        break;
                    }
                }
            }
            foreach (XmlNode element in currentNote)
            {
                if (element.Name == "title") element.InnerText = NoteTitleBox.Text;
                if (element.Name == "discription") element.InnerText = NoteDiscriptionBox.Text;
            }
            docRoot.AppendChild(currentNote);

            doc.Save("ApplicationData.xml");
            noteList[NoteList.SelectedIndex].Title = NoteTitleBox.Text;
            noteList[NoteList.SelectedIndex].Discription = NoteDiscriptionBox.Text;

            // The cast makes this a reference comparison, so the list item is replaced whenever it
            // is not the same string object as the new title.
            if (NoteList.Items[NoteList.SelectedIndex] != (object)noteList[NoteList.SelectedIndex].Title)
                NoteList.Items[NoteList.SelectedIndex] = noteList[NoteList.SelectedIndex].Title;
        }

        /// <summary>
        /// Appends a note element with title, discription and a fresh id children to the file root.
        /// It then adds the same note to noteList and to the list control, keeping the two in step.
        /// </summary>
        private void SaveData()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("ApplicationData.xml");
            XmlElement docRoot = doc.DocumentElement;
            
            XmlElement newNote = doc.CreateElement("note");
            XmlElement newTitle = doc.CreateElement("title");
            XmlElement newDiscription = doc.CreateElement("discription");
            XmlElement newID = doc.CreateElement("id");


            string generatedId = GenerateID();
            XmlText title = doc.CreateTextNode(NoteTitleBox.Text);
            XmlText discription = doc.CreateTextNode(NoteDiscriptionBox.Text);
            XmlText id = doc.CreateTextNode(generatedId);
            
            newTitle.AppendChild(title);
            newDiscription.AppendChild(discription);
            newID.AppendChild(id);
            newNote.AppendChild(newTitle);
            newNote.AppendChild(newDiscription);
            newNote.AppendChild(newID);
            docRoot.AppendChild(newNote);


            doc.Save("ApplicationData.xml");


            Note note = new Note
            {
                Title = NoteTitleBox.Text,
                Discription = NoteDiscriptionBox.Text,
                Id = generatedId
            };
            noteList.Add(note);
            
            NoteList.Items.Add(note.Title);
               // Selecting the new last item makes it the note that later Save, Show and Delete
               // act on.
               NoteList.SelectedIndex = NoteList.Items.Count-1;
        }
        
        private void SaveNote(object sender, RoutedEventArgs e)
        {
            
            // In new mode the note is written only when both title and description are non-empty.
            // Otherwise nothing changes and the form stays in new-note mode.
            if (editState == EditStatements.NewCreated)
            {
                    if (NoteTitleBox.Text != "" & NoteDiscriptionBox.Text != "")
                    {
                    NoteList.IsEnabled = true;
                    SaveData();
                    editState = EditStatements.AldreadyCreated;
                    NewNoteButton.IsEnabled = true;
                    DeleteNoteButton.IsEnabled = true;
                    ShowNoteButton.IsEnabled = true;
                    CancelButton.IsEnabled = false;
                    }
            }
            else
            {
                // In edit mode the file is touched only when a note is selected and its title or
                // description differs from the boxes. For example, unchanged text causes no write.
                if(NoteList.SelectedIndex != -1)
                    if((NoteTitleBox.Text != noteList[NoteList.SelectedIndex].Title)||(NoteDiscriptionBox.Text != noteList[NoteList.SelectedIndex].Discription))
                    {
                        EditData();
                    }
            }
        }

        /// <summary>
        /// Removes the selected note from the file, from noteList and from the list control.
        /// noteList is cut first, because removing the selected control item changes SelectedIndex.
        /// </summary>
        private void DeleteNote(object sender, RoutedEventArgs e)
        {
            if (NoteList.SelectedIndex != -1)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load("ApplicationData.xml");
                XmlElement docRoot = doc.DocumentElement;

                foreach (XmlElement node in docRoot)
                {
                    foreach (XmlNode element in node)
                    {
                        if ((element.Name == "id") & (element.InnerText == noteList[NoteList.SelectedIndex].Id))
                        {
                            docRoot.RemoveChild(node);
                            noteList.RemoveAt(NoteList.SelectedIndex);
                            NoteList.Items.RemoveAt(NoteList.SelectedIndex);
                            doc.Save("ApplicationData.xml");
                            NoteTitleBox.Clear();
                            NoteDiscriptionBox.Clear();
                            break;
                        }
                    }
                }

                
                // The boxes become read-only and Show is disabled until NoteSelected enables them
                // for another pick.
                NoteTitleBox.IsReadOnly = true;
                ShowNoteButton.IsEnabled = false;
                NoteDiscriptionBox.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Reads every child of the root as a note, taking the text of its title, discription and
        /// id children. A missing child leaves that property null, and other children are ignored.
        /// </summary>
        private void DisplayNotes()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("ApplicationData.xml");
            XmlElement docRoot = doc.DocumentElement;

            foreach(XmlNode child in docRoot)
            {
                Note note = new Note();
                foreach(XmlNode childelement in child)
                {
                    if (childelement.Name == "title") note.Title = childelement.InnerText;
                    if (childelement.Name == "discription") note.Discription = childelement.InnerText;
                    if (childelement.Name == "id") note.Id = childelement.InnerText;
                }
                noteList.Add(note);
            }

        }
    }
    
    /// <summary>
    /// Holder for one note. Id is the text of the note's id element and is the only key used to
    /// find it in the file.
    /// </summary>
    public class Note
    {
        private string title;
        private string discription;
        private string id;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Discription
        {
            get { return discription; }
            set { discription = value; }
        }
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

    }



}
