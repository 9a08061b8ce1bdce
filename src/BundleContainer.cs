/// <summary>
/// The queue of bundle downloads that CGResourceManager works through every frame.
/// </summary>
public class BundleContainer
{
    public void UpdateDownloadQueue()
    {
    }
}
