/// <summary>
/// Quadratic in root form, y = a * (x - alpha) * (x - beta): zero at alpha and beta, and with a
/// negative a an arc above the ground between them, highest at their midpoint.
/// </summary>
public class ZBQuadEqa
{
	public float a;
	public float alpha;
	public float beta;

	public void Init()
	{
		a = 0f;
		alpha = 0f;
		beta = 0f;
	}

	public float GetY(float x)
	{
		return a * (x - alpha) * (x - beta);
	}
}
