/// <summary>
/// Two modes: a listener is either required or not required.
/// </summary>
public enum ZBMessengerMode {
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER	
}
