/// <summary>
/// The program's open data: the radio model it is for.
/// </summary>
internal sealed class DataContext
{
    private RadioModel model = new RadioModel();

    public RadioModel Model()
    {
        return model;
    }
}
