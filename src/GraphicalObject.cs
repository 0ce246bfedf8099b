/*
 * Holds one shape as a position, a size and a type, and converts it to and from one
 * semicolon-separated line, the format MainWindow saves and loads.
 */
using System.Windows;

namespace GraphicalObjectFile
{
  public class GraphicalObject
  {
    public ushort X { get; set; }
    public ushort Y { get; set; }
    public ushort DX { get; set; }
    public ushort DY { get; set; }
    public EntityType Type { get; set; }

    public override string ToString()
    {
      // Writes the fields in the order parse reads them, for example "10;20;5;5;LINE", using the
      // enum's name rather than its number.
      return $"{X};{Y};{DX};{DY};{Type}";
    }

    public static GraphicalObject parse(string text)
    {
      GraphicalObject obj = new GraphicalObject();
      // The limit of 5 keeps any extra semicolons inside the last part, so "1;2;3;4;LINE;x" fails
      // at the type check and returns null rather than failing the count.
      string[] parts = text.Split(';', 5);

      if (parts.Length < 5)
      {
        // Too few parts throws rather than returning null; LoadData catches it per line.
        throw new FormatException("Invalid CSV format. Line should contain 5 parts.");
      }

      try
      {
        obj.X = ushort.Parse(parts[0]);
        obj.Y = ushort.Parse(parts[1]);
        obj.DX = ushort.Parse(parts[2]);
        obj.DY = ushort.Parse(parts[3]);
        obj.Type = (EntityType)Enum.Parse(typeof(EntityType), parts[4]);
      }
      catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
      {
        // A bad or out of range number, or an unknown type, is reported here and yields null
        // instead of throwing.
        MessageBox.Show(e.Message);
        obj = null;
      }

      return obj;
    }
  }

  public enum EntityType
  {
    LINE,
    RECTANGLE,
    ELLIPSE
  }
}
