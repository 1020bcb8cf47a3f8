/*
 * Grants the ocarina scale achievement when notes 1 to 7 are played in order, each within holdTime
 * of the last; after that, all input is ignored.
 */
using UnityEngine;

public class OcarinaInteractionAchievement : MonoBehaviour
{
	[SerializeField] private float holdTime = 3f;
	[SerializeField] private float duplicationTime = 1f;
	private int prevNumber = -1;
	private string targetScale = "1234567";
	private string curScale;
	private float holdTimer;
	private float duplicationTimer;
	private bool clear;

	private void Update()
	{
		if (string.IsNullOrEmpty(curScale) || clear)
		{
			return;
		}
		holdTimer += Time.deltaTime;
		duplicationTimer += Time.deltaTime;

		if (holdTimer > holdTime)
		{
			ResetScale();
		}
	}

	public void Play(int number)
	{
		if (clear)
			return;
		// Note 1 always restarts the sequence, and since prevNumber becomes -1, a repeated 1 is
		// never dropped.
		if (number == 1)
		{
            ResetScale();
        }
		// A repeat of the last note within duplicationTime is ignored rather than appended, so 1,
		// 2, 2 played quickly stays 12.
		if (prevNumber == number && duplicationTimer < duplicationTime)
			return;
        curScale = $"{curScale}{number}";
        holdTimer = 0f;
		duplicationTimer = 0f;
		prevNumber = number;
		// 몇 초 이내에 다른 음을 연주하지 않아 초기화되었을 경우 기존 업적 조건 달성 불가.
		CheckAchievement();
	}

	private void CheckAchievement()
	{
		if (curScale == targetScale)
		{
			EventManager<AchievementName>.TriggerEvent(EventName.OnAchievementClear, AchievementName.OCARINA_SCALE);
			clear = true;
		}
	}

	private void ResetScale()
	{
		curScale = "";
		prevNumber = -1;
	}
}
