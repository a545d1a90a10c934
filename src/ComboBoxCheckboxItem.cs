namespace YoutubeUploader.ViewModel
{
    /// <summary>
    /// An item of the status combo box with check boxes.
    /// </summary>
    public class ComboBoxCheckboxItem
    {
    }
}
