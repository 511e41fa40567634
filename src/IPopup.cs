/// <summary>
/// A popup that PopupManager keeps on its stack; Close is what the back key does to it.
/// </summary>
public interface IPopup
{
	IPopup getInstance();

	void Close();
}
