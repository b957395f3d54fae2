/// <summary>
/// Rejects every text: Accepts returns false for any input.
/// </summary>
internal sealed class TextFilter {
    public TextFilter() {
    }

    public bool Accepts(string text) {
        return false;
    }
}
