/*
 * Application class whose constructor adds no startup logic.
 */
namespace GraphicalObjectFile
{
  using System.Windows;

  public partial class App : Application
  {
    public App()
    {

    }
  }
}
