namespace RenPhoric
{
  /// <summary>
  /// What ItemList asks of its owner when the user commits an edited name.
  /// </summary>
  public interface Undoable
  {
    void StoreUndo();
    void UpdateModificationCount();
  }
}
