/*
 * Checks that a new TextFilter rejects null, empty and ordinary text alike.
 */
using Xunit;

public class TextFilterTests {
    [Fact]
    public void AcceptsRejectsEveryString() {
        TextFilter filter = new TextFilter();
        Assert.False(filter.Accepts(null));
        Assert.False(filter.Accepts(""));
        Assert.False(filter.Accepts("word"));
    }
}
