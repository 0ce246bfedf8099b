/*
 * Collects a position, a size and an entity type from four text boxes and a selection list, and on
 * OK builds a GraphicalObject from them. The caller reads GraphicalEntity after ShowDialog returns
 * true.
 */
namespace GraphicalObjectFile
{
  using System.Windows;
  using System.Windows.Controls;

  public partial class AddEntityDialog : Window
  {
    public GraphicalObject GraphicalEntity { get; internal set; }

    public AddEntityDialog()
    {
      this.InitializeComponent();
    }

    private void OKButton_Click(object sender, RoutedEventArgs e)
    {
      // If the input is invalid, DialogResult stays unset, so the dialog stays open with no
      // message and the user can correct the fields.
      if (CheckInputs())
      {
        this.GraphicalEntity = new GraphicalObject();

        this.GraphicalEntity.X = Convert.ToUInt16(this.XBox.Text);
        this.GraphicalEntity.Y = Convert.ToUInt16(this.YBox.Text);
        this.GraphicalEntity.DX = Convert.ToUInt16(this.DXBox.Text);
        this.GraphicalEntity.DY = Convert.ToUInt16(this.DYBox.Text);
        // The selected index is cast straight to EntityType, so the list's items must be in the
        // order LINE, RECTANGLE, ELLIPSE; index 1 gives RECTANGLE.
        this.GraphicalEntity.Type = (EntityType)this.EntityTypeBox.SelectedIndex;

        // Setting DialogResult closes the dialog and makes ShowDialog return true.
        this.DialogResult = true;
      }
    }

    /// <summary>
    /// True when all four fields hold a number from 0 to 65535 and a type is chosen.
    /// </summary>
    private bool CheckInputs()
    {
      return
        (ushort.TryParse(XBox.Text, out _) &&
        ushort.TryParse(YBox.Text, out _) &&
        ushort.TryParse(DXBox.Text, out _) &&
        ushort.TryParse(DYBox.Text, out _) &&
        EntityTypeBox.SelectedIndex >= 0);
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
      this.DialogResult = false;
    }
  }
}
