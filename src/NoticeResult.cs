/// <summary>
/// Result of a simple notice. Ok has the value zero, which OK items carry.
/// </summary>
public enum NoticeResult {
    Ok
}
