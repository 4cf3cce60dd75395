/// <summary>
/// Contract for getting and setting a single string of text on an implementing board.
/// </summary>
interface IBoard
{
    void SetText(string str);

    string GetText();
}
