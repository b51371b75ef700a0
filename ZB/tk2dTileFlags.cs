/// <summary>
/// Bit flags at bits 24 to 26, leaving the lower 24 bits clear.
/// </summary>
[System.Flags]
public enum tk2dTileFlags {
	None	= 0,
	FlipX	= 16777216, // (1 << 24)
	FlipY	= 33554432, // (1 << 25)
	Rot90	= 67108864, // (1 << 26)
}
