/*
 * Keeps an in-memory list of shapes and shows them in DataView with a count. Menu handlers clear,
 * load, save, add and remove entries. After each change, RefreshUI rebuilds the view from the list
 * in the same order, so view indices match list indices.
 */
namespace GraphicalObjectFile
{
  using Microsoft.Win32;
  using System.IO;
  using System.Windows;

  public partial class MainWindow : Window
  {
    /// <summary>
    /// This list is the data store; DataView only mirrors it, and RemoveItem_Click relies on both
    /// having the same order.
    /// </summary>
    List<GraphicalObject> graphicalObjects = new List<GraphicalObject>();

    public MainWindow()
    {
      this.InitializeComponent();
    }

    private void NewItem_Click(object sender, RoutedEventArgs e)
    {
      this.graphicalObjects.Clear();
      RefreshUI();
    }

    private void RefreshUI()
    {
      DataView.Items.Clear();

      // refresh data view
      foreach (GraphicalObject obj in this.graphicalObjects)
      {
        DataView.Items.Add(obj);
      }

      // refresh objects count
      this.ObjectsCount.Content = this.graphicalObjects.Count;
    }

    private void OpenItem_Click(object sender, RoutedEventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();

      if (openFileDialog.ShowDialog() == true)
      {
        // Loaded lines are appended to the current list rather than replacing it; New clears the
        // list first.
        LoadData(openFileDialog.FileName);
        RefreshUI();
      }
    }

    private void LoadData(string filename)
    {
      using (StreamReader reader = new StreamReader(filename))
      {
        GraphicalObject obj = null;
        string line = null;
        while ((line = reader.ReadLine()) != null)
        {
          // A line in a bad format is reported and skipped, and reading continues with the next
          // line.
          try
          {
            obj = GraphicalObject.parse(line);
            // parse returns null for an invalid number or type, so such lines are dropped.
            if (obj != null)
            {
              graphicalObjects.Add(obj);
            }
          }
          catch(FormatException e)
          {
            MessageBox.Show("Neplatny format souboru: " + e.Message);
          }
        }
      }
    }

    private void SaveItem_Click(object sender, RoutedEventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();

      if (saveFileDialog.ShowDialog() == true)
      {
        SaveData(saveFileDialog.FileName);
      }
    }

    private void SaveData(string filename)
    {
      // An existing file is overwritten, and each object becomes one line in the format parse
      // reads back.
      using (StreamWriter writer = new StreamWriter(filename))
      {
        foreach (GraphicalObject obj in graphicalObjects)
        {
          writer.WriteLine(obj.ToString());
        }
      }
    }

    private void ExitItem_Click(object sender, RoutedEventArgs e)
    {
      Application.Current.Shutdown();
    }

    private void AddItem_Click(object sender, RoutedEventArgs e)
    {
      var dialog = new AddEntityDialog();
      if (dialog.ShowDialog() == true)
      {
        // GraphicalEntity is set only after OK passes validation, which is the only way ShowDialog
        // returns true.
        graphicalObjects.Add(dialog.GraphicalEntity);
        RefreshUI();
      }
    }

    private void RemoveItem_Click(object sender, RoutedEventArgs e)
    {
      // SelectedIndex is -1 when nothing is selected.
      if (DataView.SelectedIndex == -1)
      {
        MessageBox.Show("Musite si vybrat polozku, kterou chcete odebrat.");
        return;
      }

      graphicalObjects.RemoveAt(DataView.SelectedIndex);
      RefreshUI();
    }
  }
}
