/// <summary>
/// An internal class whose only member is an empty constructor.
/// </summary>
internal class EmptyMarker {

	public EmptyMarker () {
	}
}
