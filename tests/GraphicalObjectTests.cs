namespace GraphicalObjectFile.Tests
{
  using Xunit;

  public class GraphicalObjectTests
  {
    /// <summary>
    /// The line SaveData writes and the list shows.
    /// </summary>
    [Fact]
    public void ToStringGivesSaveLine()
    {
      GraphicalObject obj = new GraphicalObject();
      obj.X = 10;
      obj.Y = 20;
      obj.DX = 30;
      obj.DY = 40;
      obj.Type = EntityType.ELLIPSE;

      Assert.Equal("10;20;30;40;ELLIPSE", obj.ToString());
    }
  }
}
