namespace VelraTix.ViewModels;

/// <summary>
/// Interface for view models that need search functionality and event handling
/// </summary>
public interface ISearchableViewModel
{
    /// <summary>
    /// Performs search operation
    /// </summary>
    /// <param name="searchText">Search text</param>
    void Search(string searchText);

    /// <summary>
    /// Sends search clicked event
    /// </summary>
    void SendSearchClickedEvent();
}
