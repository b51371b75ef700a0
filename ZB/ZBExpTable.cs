using System.Collections.Generic;

/// <summary>
/// Experience a zombie needs per level, by grade. No experience data ships with the game, so
/// the table is one plain rule: reaching level L (L >= 2) takes 100 * (L - 1) more experience, for
/// every grade. Rows run to MAX_LEVEL + 1 so the next-level lookup at the top level still answers.
/// </summary>
public static class ZBExpTable
{
	public class ExpInfo
	{
		public int Grade;
		public int Level;
		public int Exp;			// needed to go from Level - 1 to Level
		public int TotalExp;	// needed to go from level 1 to Level
	}

	public const int MAX_GRADE = 6;
	public const int MAX_LEVEL = 50;

	private static Dictionary<int, ExpInfo> _ExpInfoDic = new Dictionary<int, ExpInfo>();

	public static ExpInfo GetExpInfo(int grade, int level)
	{
		ExpInfo info;
		if (_ExpInfoDic.TryGetValue(grade * 1000 + level, out info))
		{
			return info;
		}

		return null;
	}

	public static int GetTotalExp(int grade, int level)
	{
		ExpInfo info = GetExpInfo(grade, level);
		return info != null ? info.TotalExp : 0;
	}

	private static void Init()
	{
		_ExpInfoDic.Clear();
	}

	public static void Setup()
	{
		Init();
		for (int grade = 1; grade <= MAX_GRADE; grade++)
		{
			int total = 0;
			for (int level = 1; level <= MAX_LEVEL + 1; level++)
			{
				ExpInfo info = new ExpInfo();
				info.Grade = grade;
				info.Level = level;
				info.Exp = 100 * (level - 1);
				total += info.Exp;
				info.TotalExp = total;
				_ExpInfoDic.Add(grade * 1000 + level, info);
			}
		}
	}
}
