/*
 * One mail entry: its type, a reward as type, value and count, the sender, remaining time and raid
 * details.
 */
using UnityEngine;

public class ZBMailInfo
{
	public int MailIndex;
	public MAILTYPE MailType;
	
	public int RewardType;
	public int RewardValue;
	public int RewardCount;

	public int SenderIndex;
	public string Sender;
	public string SenderImage;
	
	public long RemainTime;
	
	public bool IsRaid;
	public string RaidName;
};
