/// <summary>
/// An internal class with no members of its own.
/// </summary>
internal class UnusedMarker {
}
